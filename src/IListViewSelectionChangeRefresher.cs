    /*
     * Get-only Refresher property typed as ListViewSelectionChangeRefresher.
     */
    namespace quavono {

        public interface IListViewSelectionChangeRefresher {
            ListViewSelectionChangeRefresher Refresher { get; }
        }
    }
