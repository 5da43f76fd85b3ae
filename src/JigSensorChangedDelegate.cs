    /*
     * Parameterless void callback that carries no new or old state.
     */
    namespace quavono {
        public delegate void JigSensorChangedDelegate();
    }
