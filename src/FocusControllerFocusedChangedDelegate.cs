    /*
     * Parameterless void callback type that carries no new or old state.
     */
    namespace quavono {
        public delegate void FocusControllerFocusedChangedDelegate();
    }
