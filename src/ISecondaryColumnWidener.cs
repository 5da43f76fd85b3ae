        /*
         * Has the same Start, Widen, End and Cancel shape as IColumnWidener, but without a Column
         * property.
         */
        namespace quavono {

            public interface ISecondaryColumnWidener {
                void Start();
                void Widen(int aDelta);
                void End();
                void Cancel();
            }
        }
