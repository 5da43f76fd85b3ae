    /*
     * Callback that is handed a Key and returns nothing.
     */
    namespace quavono {
        public delegate void KeyDownDelegate(Key aKey);
    }
