        /*
         * Contract for types that expose a TextControl through a get-only property.
         */
        namespace quavono {

            public interface ITextControl {
                TextControl TextControl { get; }
            }
        }
