    /*
     * KeyUp and KeyDown each receive a Key.
     */
    namespace quavono {
        public interface IKeyboard {
            void KeyUp(Key aKey);
            void KeyDown(Key aKey);
        }
    }
