    namespace quavono {
        /// <summary>
        /// Parameterless void callback that carries no delta.
        /// </summary>
        public delegate void ScrollCycleCancelDelegate();
    }
