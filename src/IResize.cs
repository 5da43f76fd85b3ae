        /*
         * Start, then Resize with separate int width and height deltas, then End or Cancel, all
         * void.
         */
        namespace quavono {

            public interface IResize {
                void Start();
                void Resize(int aWidthDelta, int aHeightDelta);
                void End();
                void Cancel();
            }
        }
