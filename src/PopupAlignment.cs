    namespace quavono {
        /// <summary>
        /// Six placements; BottomLeft is 0, so it is the default value.
        /// </summary>
        public enum PopupAlignment { BottomLeft, BottomRight, TopRight, TopLeft, MouseDownPoint, MouseUpPoint }
    }
