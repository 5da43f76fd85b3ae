    /*
     * Contract for types that expose a TextAlignment through a get-only property.
     */
    namespace quavono {

        public interface IGetListBoxRowTextAlignment {
            TextAlignment TextAlignment { get; }
        }
    }
