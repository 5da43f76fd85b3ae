        /*
         * Serializable sort orders in which Natural is 0, so it is the default value.
         */
        using System;

        namespace quavono {
            [Serializable]
            public enum SortOrder {
                Natural,
                Ascending,
                Descending
            }
        }
