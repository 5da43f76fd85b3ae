    namespace quavono {
        /// <summary>
        /// Callback that is handed a PositiveAtomSizer.
        /// </summary>
        public delegate void PositiveAtomSizerSelectedDelegate(PositiveAtomSizer aSoftSizer);
    }
