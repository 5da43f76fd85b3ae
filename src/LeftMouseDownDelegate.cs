    /*
     * Callback that is handed a Windows Forms Control.
     */
    using System.Windows.Forms;

    namespace quavono {

        public delegate void LeftMouseDownDelegate(Control aControl);
    }
