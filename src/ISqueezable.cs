        /*
         * Start, Squeeze by an int delta, End and Cancel, all returning nothing.
         */
        namespace quavono {
            public interface ISqueezable {
                void Start();
                void Squeeze(int aDelta);
                void End();
                void Cancel();
            }
        }
