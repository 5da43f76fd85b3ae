    namespace quavono {
        /// <summary>
        /// Receives two ints, aDelta first, then aIncrementalDelta.
        /// </summary>
        public delegate void ScrollCycleScrollDelegate(int aDelta, int aIncrementalDelta);
    }
