    /*
     * Get-only Refresher property typed as PropertyChangedRefresher.
     */
    namespace quavono {
        public interface IPropertyChangedRefresher {
            PropertyChangedRefresher Refresher { get; }    
        }
    }
