    namespace quavono {
        /// <summary>
        /// Callback that is handed a SystemButton.
        /// </summary>
        public delegate void SystemButtonClickDelegate(SystemButton aSystemButton);
    }
