        /*
         * Contract for types that expose a ZOrderPool through a get-only property.
         */
        namespace quavono {
            public interface IZOrderPool {
                ZOrderPool ZOrderPool { get; }
            }
        }
