    namespace quavono {
        /// <summary>
        /// Callback that is handed a RadioButton.
        /// </summary>
        public delegate void RadioButtonCheckedChangedDelegate(RadioButton aRadioButton);
    }
