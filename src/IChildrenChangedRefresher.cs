    /*
     * Get-only Refresher property typed as ChildrenChangedRefresher.
     */
    namespace quavono {
        public interface IChildrenChangedRefresher {
            ChildrenChangedRefresher Refresher { get; }
        }
    }
