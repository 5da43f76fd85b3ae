        /*
         * Read-write TwoWayDividerState property that implementers must allow to be set.
         */
        namespace quavono {
            public interface ITwoWayDividerState {
                TwoWayDividerState TwoWayDividerState { get; set; }
            }
        }
