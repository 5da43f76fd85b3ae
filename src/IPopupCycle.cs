        /*
         * Contract for types that expose a PopupCycle through a get-only property.
         */
        namespace quavono {

            public interface IPopupCycle {
                PopupCycle PopupCycle { get; }
            }
        }
