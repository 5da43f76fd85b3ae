    namespace quavono {

        /// <summary>
        /// Has the same shape as SystemButtonClickDelegate, but is a distinct type.
        /// </summary>
        public delegate void SystemButtonDefaultChangedDelegate(SystemButton aSystemButton);
    }
