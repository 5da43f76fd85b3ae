    namespace quavono {
        /// <summary>
        /// Passes a bool by ref, so each handler sees the value left by the previous one.
        /// </summary>
        public delegate void SetVerticalOffsetShadowDelegate(ref bool aVerticalOffsetShadow);
    }
