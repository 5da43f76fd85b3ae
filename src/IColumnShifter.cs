        /*
         * Void Start, Shift by an int delta, End and Cancel, all with no return value.
         */
        namespace quavono {

            public interface IColumnShifter {
                void Start();
                void Shift(int aDelta);
                void End();
                void Cancel();
            }
        }
