        /*
         * Contract for types that expose a Focuser through a get-only property.
         */
        using System.Windows.Forms;

        namespace quavono {
            public interface IFocuser {
                Focuser Focuser { get; }
            }
        }
