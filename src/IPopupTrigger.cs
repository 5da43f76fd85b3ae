        /*
         * Exposes a Popup through a get-only property.
         */
        namespace quavono {
            public interface IPopupTrigger {
                Popup Popup { get; }    
            }
        }
