    namespace quavono {
        /// <summary>
        /// Callback that is handed a ScrollButton.
        /// </summary>
        public delegate void ScrollDelegate(ScrollButton aScrollButton);
    }
