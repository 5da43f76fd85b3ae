    /*
     * PaintControl receives a Control and returns nothing.
     */
    namespace quavono {
        public interface IPaintControl {
            void PaintControl(Control aControl);
        }
    }
