    namespace quavono {

        /// <summary>
        /// Callback that is handed a StopWatch.
        /// </summary>
        public delegate void StopWatchDelegate(StopWatch aStopWatch);
    }
