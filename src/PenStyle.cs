    /*
     * Explicit values 0–4 that match the Win32 GDI PS_ pen style constants of the same names.
     */
    namespace quavono {
        public enum PenStyle {
            PS_SOLID = 0,
            PS_DASH = 1,
            PS_DOT = 2,
            PS_DASHDOT = 3,
            PS_DASHDOTDOT = 4
        }
    }
