        /*
         * GetColumnCount takes no arguments and returns an int.
         */
        namespace quavono {
            public interface IGetColumnCount {
                int GetColumnCount();
            }
        }
