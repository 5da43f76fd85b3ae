        namespace quavono {

            /// <summary>
            /// Two change sizes; SmallChange is 0, so it is the default value.
            /// </summary>
            public enum ScrollChangeType {
                SmallChange, LargeChange
            }
        }
