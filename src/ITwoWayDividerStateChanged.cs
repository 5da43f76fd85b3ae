        /*
         * Single callback that is handed a TwoWayDivider.
         */
        namespace quavono {
            public interface ITwoWayDividerStateChanged {
                void TwoWayDividerStateChanged(TwoWayDivider aTwoWayDivider);
            }
        }
