    /*
     * Two-member direction choice; Forward is 0, so it is the default value.
     */
    namespace quavono {
        public enum FocusRingDirection { Forward, Backward };
    }
