        /*
         * One parameterless Trigger method that returns nothing.
         */
        namespace quavono {
            public interface ITriggerPopup {
                void Trigger();
            }
        }
