    /*
     * Exposes a System.Drawing.Point, which is a struct, so readers get a copy.
     */
    namespace quavono {
        using System.Drawing;
        public interface IVirtualScrollPosition {
            Point Position { get; }
        }
    }
