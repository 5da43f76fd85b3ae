        /*
         * Exposes a string through a get-only property named Name.
         */
        namespace quavono {
            public interface IGetMatchName {
                string Name { get; }
            }
        }
