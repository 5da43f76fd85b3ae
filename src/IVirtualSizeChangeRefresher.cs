    /*
     * Get-only Refresher property typed as VirtualSizeChangeRefresher.
     */
    namespace quavono {
        public interface IVirtualSizeChangeRefresher {
            VirtualSizeChangeRefresher Refresher { get; }
        }
    }
