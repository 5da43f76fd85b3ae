        /*
         * Exposes a Control through a get-only property named TriggeringControl.
         */
        namespace quavono {
            public interface IGetTriggeringControl {
                Control TriggeringControl { get; }
            }
        }
