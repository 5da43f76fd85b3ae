    /*
     * Three parameterless notifications plus a get-only Control named Handler.
     */
    namespace quavono {
        public interface IDragTunnel {
            void MouseMove();
            void MouseUp();
            void SetCursor();
            Control Handler { get; }
        }
    }
