    /*
     * Receives the Measurement, then the new and the old NativeMeasurement, in that order.
     */
    namespace quavono {

        public interface IAfterSetMeasurement {
            void AfterSetMeasurement(Measurement aMeasurement, NativeMeasurement aNewValue, NativeMeasurement aOldValue);
        }
    }
