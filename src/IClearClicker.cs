        /*
         * One parameterless Clear method that returns nothing.
         */
        namespace quavono {
            public interface IClearClicker {
                void Clear();
            }
        }
