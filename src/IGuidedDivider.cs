    /*
     * Read-write property GuidedDivider that holds a Windows Forms Control.
     */
    using System.Windows.Forms;

    namespace quavono {
        public interface IGuidedDivider {
            Control GuidedDivider { get; set; }
        }
    }
