    /*
     * Get-only Refresher property typed as ListBoxSelectionChangeRefresher.
     */
    namespace quavono {

        public interface IListBoxSelectionChangeRefresher {
            ListBoxSelectionChangeRefresher Refresher { get; }
        }
    }
