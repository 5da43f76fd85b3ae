    /*
     * Exposes a System.Drawing.Rectangle, which is a struct, so callers receive a copy.
     */
    using System.Drawing;

    namespace quavono {
        public interface IGetClientRectangle {
            Rectangle ClientRectangle { get; }
        }
    }
