        /*
         * Start, Widen by an int delta, End and Cancel, plus a get-only MatrixColumn named Column.
         */
        namespace quavono {

            public interface IColumnWidener {
                void Start();
                void Widen(int aDelta);
                void End();
                void Cancel();

                MatrixColumn Column { get; }
            }
        }
