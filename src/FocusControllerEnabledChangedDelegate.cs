    /*
     * Parameterless void callback; any no-argument void method can be attached.
     */
    namespace quavono {
        public delegate void FocusControllerEnabledChangedDelegate();
    }
