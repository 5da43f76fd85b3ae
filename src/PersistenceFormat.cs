    namespace quavono {
        /// <summary>
        /// Three formats; Soap is 0, so it is the default value.
        /// </summary>
        public enum PersistenceFormat { Soap, Binary, PlainText }
    }
