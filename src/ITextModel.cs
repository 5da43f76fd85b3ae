        /*
         * Contract for types that expose a TextModel through a get-only property.
         */
        namespace quavono {

            public interface ITextModel {
                TextModel TextModel { get; }
            }
        }
