    /*
     * Callback that receives two ints, the new value first and the old one second.
     */
    namespace quavono {
        public delegate void FocusOrderChangedDelegate(int aNewValue, int aOldValue);
    }
