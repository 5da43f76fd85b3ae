    /*
     * Exposes a BoundsChangedRefresher through a get-only property named Refresher.
     */
    namespace quavono {
        public interface IBoundsChangedRefresher {
            BoundsChangedRefresher Refresher { get; }
        }
    }
