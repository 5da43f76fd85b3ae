        /*
         * Contract for types that expose a TextMetric through a get-only property.
         */
        namespace quavono {

            public interface ITextMetric {
                TextMetric TextMetric { get; }
            }
        }
