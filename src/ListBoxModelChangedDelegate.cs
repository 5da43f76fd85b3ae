    /*
     * Parameterless void callback; handlers read any state they need themselves.
     */
    namespace quavono {
        public delegate void ListBoxModelChangedDelegate();
    }
