    /*
     * Create takes no arguments and returns a DragDroid.
     */
    namespace quavono {
        public interface ICreateDragDroid {
            DragDroid Create();
        }
    }
