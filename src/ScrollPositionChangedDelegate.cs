    namespace quavono {

        /// <summary>
        /// Parameterless void callback; handlers read the position themselves.
        /// </summary>
        public delegate void ScrollPositionChangedDelegate();
    }
