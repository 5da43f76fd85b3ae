        namespace quavono {
            /// <summary>
            /// A plain enum in which Horizontal is 0, unlike ScrollFlags, where Horizontal is the
            /// bit 1.
            /// </summary>
            public enum ScrollingDirection {
                Horizontal,
                Vertical
            }
        }
