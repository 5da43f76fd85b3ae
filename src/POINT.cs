        /*
         * Two 32-bit integer fields; a C# struct defaults to sequential layout, which matches the
         * Win32 POINT shape.
         */
        using System;

        namespace quavono {
            public struct POINT {
                public Int32 X;
                public Int32 Y;
            }
        }
