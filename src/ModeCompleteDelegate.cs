    namespace quavono {
        /// <summary>
        /// Parameterless void callback; handlers read any state they need themselves.
        /// </summary>
        public delegate void ModeCompleteDelegate();
    }
