    namespace quavono {
        /// <summary>
        /// Receives the new RadioButton first, then the old one.
        /// </summary>
        public delegate void RadioButtonSelectedChangedDelegate(RadioButton aNewRadioButton, RadioButton aOldRadioButton);
    }
