    /*
     * Only Start receives a DragDroid; Drag passes a Point delta, and End and Cancel pass nothing.
     */
    namespace quavono {
        public interface IDragPilot {
            void Start(DragDroid aDroid);
            void Drag(System.Drawing.Point aDelta);
            void End();
            void Cancel();
        }
    }
