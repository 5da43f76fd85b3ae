        /*
         * Scroll returns an int, unlike the void Start, End and Cancel.
         */
        namespace quavono {
            public interface IScroll {
                void Start();
                int Scroll(int aDelta);
                void End();
                void Cancel();
            }
        }
