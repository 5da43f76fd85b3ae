    namespace quavono {
        /// <summary>
        /// Callback that is handed a ColumnSplitterStack.
        /// </summary>
        public delegate void PoppedDelegate(ColumnSplitterStack aStack);
    }
