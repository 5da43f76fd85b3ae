    /*
     * Get-only Refresher property typed as ZOrderChangedRefresher.
     */
    namespace quavono {
        public interface IZOrderChangedRefresher {
            ZOrderChangedRefresher Refresher { get; }    
        }
    }
