    /*
     * Callback that receives the new bool first, then the previous one.
     */
    namespace quavono {
        public delegate void FocusedChangedDelegate(bool aNewValue, bool aOldValue);
    }
