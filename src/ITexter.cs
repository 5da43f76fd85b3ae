        /*
         * Contract for types that expose a Texter through a get-only property.
         */
        namespace quavono {

            public interface ITexter {
                Texter Texter { get; }
            }
        }
