    /*
     * Exposes a System.Drawing.Font, a reference type, through a get-only property.
     */
    using System.Drawing;

    namespace quavono {
        public interface IGetListBoxRowFont {
            Font Font { get; }
        }
    }
