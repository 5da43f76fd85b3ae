        /*
         * Read-write DividerState property that implementers must allow to be set.
         */
        namespace quavono {

            public interface IDividerState {
                DividerState DividerState { get; set; }
            }
        }
