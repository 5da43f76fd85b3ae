        /*
         * Single callback, Added, that is handed a MatchEntry.
         */
        namespace quavono {
            public interface IMatchLogEntryAdded {
                void Added(MatchEntry aMatchEntry);
            }
        }
