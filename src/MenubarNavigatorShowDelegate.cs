    namespace quavono {
        /// <summary>
        /// Parameterless void callback that carries no arguments.
        /// </summary>
        public delegate void MenubarNavigatorShowDelegate();
    }
