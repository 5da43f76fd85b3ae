    /*
     * Read-write DividerID property that implementers must allow to be set.
     */
    namespace quavono {
        public interface IDividerID {
            DividerID DividerID { get; set; }
        }
    }
