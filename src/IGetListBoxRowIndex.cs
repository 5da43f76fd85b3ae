    /*
     * Maps a ListBoxRow to an int through GetIndex.
     */
    namespace quavono {

        public interface IGetListBoxRowIndex {
            int GetIndex(ListBoxRow aListBoxRow);
        }
    }
