    /*
     * Callback that is handed a Margins object.
     */
    namespace quavono {
        public delegate void MarginsChangedDelegate(Margins aMargins);
    }
