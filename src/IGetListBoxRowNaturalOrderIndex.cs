    /*
     * Has the same GetIndex signature as IGetListBoxRowIndex, so a class needs explicit
     * implementation to give the two different results.
     */
    namespace quavono {

        public interface IGetListBoxRowNaturalOrderIndex {
            int GetIndex(ListBoxRow aListBoxRow);
        }
    }
