        /*
         * Serializable list of units with implicit values from Inches = 0 to Microns = 6;
         * reordering or inserting members changes what stored numbers mean.
         */
        using System;

        namespace quavono {
            [Serializable]
            public enum MeasurementUnit {
                Inches,
                ScreenPixels,
                PreciseScreenPixels,
                Points,
                PrinterPixels,
                Millimeters,
                Microns
            }
        }
