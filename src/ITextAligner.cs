        /*
         * Contract for types that expose a TextAligner through a get-only property.
         */
        namespace quavono {

            public interface ITextAligner {
                TextAligner TextAligner { get; }
            }
        }
