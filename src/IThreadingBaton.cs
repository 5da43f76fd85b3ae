        /*
         * Contract for types that expose a ThreadingBaton through a get-only property.
         */
        namespace quavono {
            public interface IThreadingBaton {
                ThreadingBaton ThreadingBaton { get; }
            }
        }
