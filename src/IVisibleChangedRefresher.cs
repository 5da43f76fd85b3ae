    /*
     * Get-only Refresher property typed as VisibleChangedRefresher.
     */
    namespace quavono {
        public interface IVisibleChangedRefresher {
            VisibleChangedRefresher Refresher { get; }
        }
    }
