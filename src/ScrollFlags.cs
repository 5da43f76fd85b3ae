        /*
         * Bit flags in which Horizontal is 1, Vertical is 2 and Both is their OR, 3, so Both
         * contains each single flag; None is 0.
         */
        namespace quavono {
            using System;

            [Flags]
            public enum ScrollFlags {
                None = 0,
                Horizontal = 1,
                Vertical = 2,
                Both = Horizontal | Vertical
            }
        }
