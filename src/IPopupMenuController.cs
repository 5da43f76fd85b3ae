    /*
     * Disconnect, Display at a System.Drawing.Point, and a get-only Popup.
     */
    namespace quavono {
        public interface IPopupMenuController {
            void Disconnect();
            void Display(System.Drawing.Point aPoint);
            Popup Popup { get; }
        }
    }
