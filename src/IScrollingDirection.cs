        /*
         * Contract for types that expose a ScrollingDirection through a get-only property.
         */
        namespace quavono {
            public interface IScrollingDirection {
                ScrollingDirection ScrollingDirection { get; }
            }
        }
