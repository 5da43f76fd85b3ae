    /*
     * Parameterless void callback that carries no arguments.
     */
    namespace quavono {
        public delegate void ListBoxModelReinitializeDelegate();
    }
