    /*
     * Receives an IGetTriggeringControl through a single setter method.
     */
    namespace quavono {

        public interface ISetIGetTriggeringControl {
            void SetIGetTriggeringControl(IGetTriggeringControl aIGetTriggeringControl);
        }
    }
