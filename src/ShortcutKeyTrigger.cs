/*
 * Raises Activated when exactly the keys of one shortcut are held on a keyboard. Assigning
 * Keyboard registers the shortcut with that keyboard, resolves each KeyValue to its Key objects
 * and listens for their KeyDown events. Reassigning or clearing Keyboard undoes the previous hook
 * first.
 */
namespace quavono {
    public class ShortcutKeyTrigger {
        private ShortcutKey _ShortcutKey;
        private KeyCollection _Keys;
        private Keyboard _Keyboard;
        private ShortcutKeyTriggerActivatedDelegate _ActivatedDelegate;

        public ShortcutKeyTrigger(ShortcutKey aShortcutKey) {
            _ShortcutKey = aShortcutKey;
        }

        /// <summary>
        /// Stops scanning at the first key that is not down.
        /// </summary>
        private bool AllKeysDown() {
            int i = 0;
            bool theyAreAllDown = true;
            while (i < _Keys.Count && theyAreAllDown != false) {
                Key key = _Keys[i];
                if (!key.IsDown) {
                    theyAreAllDown = false;
                }
                else {
                    i++;
                }
            }
            return theyAreAllDown;
        }

        /// <summary>
        /// Builds a fresh list each time, so hooking a new keyboard never keeps keys from the old
        /// one.
        /// </summary>
        private void FindKeys() {
            _Keys = new KeyCollection(new Key[] {});
            foreach (KeyValue keyValue in _ShortcutKey.KeyValues) {
                Key key = _Keyboard.Keys[keyValue];
                _Keys.Add(key);
            }
        }

        private void HookKeyboard() {
            _Keyboard.ShortcutKeys.Add(_ShortcutKey);
            FindKeys();
            foreach (Key key in _Keys) {
                key.KeyDown += new KeyDownDelegate(KeyDownHandler);
            }
        }

        private void UnHookKeyboard() {
            _Keyboard.ShortcutKeys.Remove(_ShortcutKey);
            foreach (Key key in _Keys) {
                key.KeyDown -= new KeyDownDelegate(KeyDownHandler);
            }
            _Keys.Clear();
        }

        private void KeyDownHandler(Key aKey) {
            // Note that we can detect even one key being down
            //  even though their may be 3 keys in the complete
            //  shortcut key.
            if (_Keys.Contains(aKey)) {
                // The exact count match means extra keys block activation. For Ctrl+S, pressing
                // Ctrl gives one key down out of two and does nothing. Pressing S then gives two
                // out of two with both down, which fires. If Shift is also held, three keys are
                // down and nothing fires.
                if (_Keyboard.KeysDown.Count == _Keys.Count && AllKeysDown()) {
                    TriggerActivated();
                }
            }
        }

        public Keyboard Keyboard {
            get {
                return _Keyboard;
            }
            set {
                // Unhooking first stops the old keyboard's keys from still calling this trigger's
                // handler.
                if (_Keyboard != null) {
                    UnHookKeyboard();
                }
                _Keyboard = value;
                if (_Keyboard != null) {
                    HookKeyboard();
                }
            }
        }

        public ShortcutKey ShortcutKey {
            get {
                return _ShortcutKey;
            }
        }

        // Events.

        public event ShortcutKeyTriggerActivatedDelegate Activated {
            add {
                _ActivatedDelegate = (ShortcutKeyTriggerActivatedDelegate) Delegator.Add(_ActivatedDelegate, value);
            }
            remove {
                _ActivatedDelegate = (ShortcutKeyTriggerActivatedDelegate) Delegator.Remove(_ActivatedDelegate, value);
            }
        }
        public void TriggerActivated() {
            if (_ActivatedDelegate != null) {
                _ActivatedDelegate(this);
            }
        }
    }
}
