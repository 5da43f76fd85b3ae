    /*
     * Get-only Refresher property typed as ColorChangedRefresher.
     */
    namespace quavono {
        public interface IColorChangedRefresher {
            ColorChangedRefresher Refresher { get; }
        }
    }
