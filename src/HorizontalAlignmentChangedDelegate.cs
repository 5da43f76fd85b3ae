    /*
     * Parameterless void callback; handlers must read any state they need themselves.
     */
    namespace quavono {
        public delegate void HorizontalAlignmentChangedDelegate();
    }
