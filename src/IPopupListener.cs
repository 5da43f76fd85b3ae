        /*
         * Disable and WorkCompleted each receive a Windows Forms Control.
         */
        namespace quavono {
            using System.Windows.Forms;

            public interface IPopupListener {
                void Disable(Control aControl);
                void WorkCompleted(Control aControl);
            }
        }
