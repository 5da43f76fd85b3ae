    /*
     * aAllowChange is passed by ref, so whatever the implementer assigns to it is visible to the
     * caller.
     */
    namespace quavono {

        public interface IBeforeSetMeasurement {
            void BeforeSetMeasurement(Measurement aSender, NativeMeasurement aValue, ref bool aAllowChange);
        }
    }
