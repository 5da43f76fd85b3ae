        /*
         * Contract for types that expose a DividerOrientation through a get-only property.
         */
        namespace quavono {

            public interface IGetDividerOrientation {
                DividerOrientation DividerOrientation { get; }
            }
        }
