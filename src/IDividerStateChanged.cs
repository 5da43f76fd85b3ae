    /*
     * Single callback that is handed a Divider.
     */
    namespace quavono {
        public interface IDividerStateChanged {
            void DividerStateChanged(Divider aDivider);
        }
    }
