    /*
     * One parameterless method for implementers, with nothing returned to the caller.
     */
    namespace quavono {
        public interface IBeforeRefreshForm {
            void BeforeRefreshForm();
        }
    }
