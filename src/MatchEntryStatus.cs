        /*
         * Three statuses; Pass is 0, so it is the default value.
         */
        namespace quavono {
            public enum MatchEntryStatus { Pass, Warning, Fail }
        }
