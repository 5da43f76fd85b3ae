    /*
     * Contract with one no-argument void method, AfterFormPaint, for implementers to run.
     */
    namespace quavono {
        public interface IAfterFormPaint {
            void AfterFormPaint();
        }
    }
