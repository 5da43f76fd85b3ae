    namespace quavono {
        /// <summary>
        /// Callback that is handed a PopupMenuTrigger.
        /// </summary>
        public delegate void PopupMenuTriggerArmedDelegate(PopupMenuTrigger aTrigger);
    }
