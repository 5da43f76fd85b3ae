    namespace quavono {
        /// <summary>
        /// Receives a RadioButton, then the new focused bool, then the old one.
        /// </summary>
        public delegate void RadioButtonFocusedChangedDelegate(RadioButton aRadioButton, bool aNewFocused, bool aOldFocused);
    }
