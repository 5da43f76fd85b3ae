    /*
     * Exposes a ControlCollection through a get-only property named Controls.
     */
    namespace quavono {

        public interface IVisibleChildren {
            ControlCollection Controls { get; }
        }
    }
