    /*
     * Two-state choice in which Hard is 0, so an unset field reads Hard.
     */
    namespace quavono {
        public enum HeightHardness { Hard, Soft };
    }
