    namespace quavono {

        /// <summary>
        /// Parameterless void callback that carries no key information.
        /// </summary>
        public delegate void PopupMenuKeySensorDelegate();
    }
