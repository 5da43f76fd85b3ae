    /*
     * Key identifiers with implicit consecutive values from Unknown = 0, so default(KeyValue) is
     * Unknown and the numbers differ from Windows Forms Keys codes.
     */
    namespace quavono {
        public enum KeyValue {
            Unknown,
            Ctrl,
            Alt,
            Shift,
            Space, 
            Tab, Backspace, Enter, Esc, Home, End, Delete, PageUp, PageDown, 
            Insert, UpArrow, DownArrow, LeftArrow, RightArrow, CapsLock, NumLock, ScrLk, PrtScn, Pause, 
            /// <summary>
            /// Letters run from 24 (A) to 49 (Z) and D0–D9 are 50–59; inserting any member earlier
            /// shifts every later number.
            /// </summary>
            A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
            D0, D1, D2, D3, D4, D5, D6, D7, D8, D9,
            NumPad0, NumPad1, NumPad2, NumPad3, NumPad4, NumPad5, NumPad6, NumPad7, NumPad8, NumPad9,
            F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15, F16, F17, F18, F19, F20, F21, F22, F23, F24,
            Tilde, Minus, Equal, Comma, Period, ForwardSlash, SemiColon, SingleQuote, OpenBracket, CloseBracket, BackSlash
        }
    }
