    /*
     * Start, End and Cancel take only a sender object, while Drag also takes a
     * System.Drawing.Point delta.
     */
    namespace quavono {
        public interface IDrag {
            void Start(object aSender);
            void Drag(object aSender, System.Drawing.Point aDelta);
            void End(object aSender);
            void Cancel(object aSender);
        }
    }
