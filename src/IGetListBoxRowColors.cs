    /*
     * Exposes a ListBoxRowColors object through a get-only property named Colors.
     */
    namespace quavono {

        public interface IGetListBoxRowColors {
            ListBoxRowColors Colors { get; }
        }
    }
