    /*
     * Has the same shape as KeyDownDelegate but is a distinct type, so neither converts to the
     * other.
     */
    namespace quavono {
        public delegate void KeyUpDelegate(Key aKey);
    }
