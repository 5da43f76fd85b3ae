/*
 * Keeps the colours and show flags for one visual element, built as a chain of subclasses that
 * each add one colour and one flag. Each instance has a single counter, created in ColorState,
 * that backs Show. The changes the counter reports come out through the ShowChanged event. Some
 * flag setters write their new value into Show when it changes; others only store the flag. Copy
 * works down the chain, each level copying its own fields after its base's, and needs a source at
 * least as derived as the target.
 */
using System.Collections.Generic;
using System.Drawing;

namespace quavono

{
    public class ColorState
    {
        private Color _Normal;
        private bool _ShowNormal;
        /// <summary>
        /// Backs Show. ShowNormal and several subclass flag setters write into it, and its Changed
        /// notifications are forwarded to ShowChanged through ShowValueChangedHandler.
        /// </summary>
        private BooleanStateCounter _Show;

        /// <summary>
        /// Handlers are combined and removed through Delegator in the ShowChanged accessors. Null
        /// means there is no subscriber, which TriggerShowChanged checks before calling.
        /// </summary>
        private ColorsShowChangedDelegate _ShowChangedDelegate;

        public ColorState()
        {
            _ShowNormal = true;

            _Show = new BooleanStateCounter();
            _Show.IncrementOnTrue = true;
            _Show.Changed += new BooleanStateCounterValueChangedDelegate(this.ShowValueChangedHandler);
            // This write comes after the handler is attached, so it already passes through
            // ShowValueChangedHandler. Nothing outside can subscribe to ShowChanged before the
            // constructor returns, so it reaches no handler.
            _Show.Value = true;
        }

        /// <summary>
        /// Passes the counter's new and old values on unchanged to ShowChanged subscribers.
        /// </summary>
        private void ShowValueChangedHandler(bool aNewShowValue, bool aOldShowValue)
        {
            TriggerShowChanged(aNewShowValue, aOldShowValue);
        }

        /// <summary>
        /// Copies only the colour and the ShowNormal field, not the counter, so Show keeps its own
        /// value and ShowChanged is not raised. The field is assigned directly, bypassing the
        /// ShowNormal setter.
        /// </summary>
        public virtual void Copy(ColorState aColorState)
        {
            _Normal = aColorState._Normal;
            _ShowNormal = aColorState._ShowNormal;
        }

        public Color Normal
        {
            get { return _Normal; }
            set { _Normal = value; }
        }

        public bool ShowNormal
        {
            get { return _ShowNormal; }
            set
            {
                bool lOldValue = _ShowNormal;

                _ShowNormal = value;

                // Only a real change reaches the counter. With ShowNormal already true, writing
                // true again leaves Show untouched.
                if (_ShowNormal != lOldValue)
                {
                    _Show.Value = _ShowNormal;
                }
            }
        }

        /// <summary>
        /// Reads and writes go straight to the counter, so the value read back is whatever the
        /// counter's Value gives after every write made into it, including those from the flag
        /// setters.
        /// </summary>
        public bool Show
        {
            get { return _Show.Value; }
            set { _Show.Value = value; }
        }

        /// <summary>
        /// Public, so callers can raise ShowChanged with values of their own as well as through the
        /// counter. It does nothing when there are no subscribers.
        /// </summary>
        public void TriggerShowChanged(bool aNewShowValue, bool aOldShowValue)
        {
            if (_ShowChangedDelegate != null)
            {
                _ShowChangedDelegate(aNewShowValue, aOldShowValue);
            }
        }

        public event ColorsShowChangedDelegate ShowChanged
        {
            add
            {
                _ShowChangedDelegate = (ColorsShowChangedDelegate)Delegator.Add(_ShowChangedDelegate, value);
            }
            remove
            {
                _ShowChangedDelegate = (ColorsShowChangedDelegate)Delegator.Remove(_ShowChangedDelegate, value);
            }
        }
    }

    public class DisabledColorState : ColorState
    {
        private Color _Disabled;
        private bool _ShowDisabled;

        public DisabledColorState()
        {
            _ShowDisabled = true;

            // This runs after ColorState's constructor has already written true, and each deeper
            // level adds one more write of true. A SelectedColorState, for example, gets four:
            // from ColorState, DisabledColorState, HotColorState and SelectedColorState.
            Show = true;
        }

        public override void Copy(ColorState aColorState)
        {
            base.Copy(aColorState);

            // The cast throws InvalidCastException when the source is a less derived ColorState,
            // so Copy needs a source of this type or a subclass of it. Every Copy override below
            // follows the same rule.
            DisabledColorState lDisabledColorState = (DisabledColorState) aColorState;

            _Disabled = lDisabledColorState._Disabled;
            _ShowDisabled = lDisabledColorState._ShowDisabled;
        }

        public Color Disabled
        {
            get { return _Disabled; }
            set { _Disabled = value; }
        }

        public bool ShowDisabled
        {
            get { return _ShowDisabled; }
            set
            {
                bool lOldValue = _ShowDisabled;

                _ShowDisabled = value;

                // As with ShowNormal, a changed value is written into the shared Show counter, and
                // an unchanged one writes nothing.
                if (_ShowDisabled != lOldValue)
                {
                    Show = _ShowDisabled;
                }
            }
        }
    }

    public class HotColorState : DisabledColorState
    {
        private Color _Hot;
        private bool _ShowHot;

        public HotColorState()
        {
            _ShowHot = true;

            Show = true;
        }

        public override void Copy(ColorState aColorState)
        {
            base.Copy(aColorState);

            HotColorState lHotColorState = (HotColorState)aColorState;

            _Hot = lHotColorState._Hot;
            _ShowHot = lHotColorState._ShowHot;
        }

        public Color Hot
        {
            get { return _Hot; }
            set { _Hot = value; }
        }

        public bool ShowHot
        {
            get { return _ShowHot; }
            set
            {
                bool lOldValue = _ShowHot;

                _ShowHot = value;

                if (_ShowHot != lOldValue)
                {
                    Show = _ShowHot;
                }
            }
        }
    }

    public class SelectedColorState : HotColorState
    {
        private Color _Selected;
        private bool _ShowSelected;

        public SelectedColorState()
        {
            _ShowSelected = true;

            Show = true;
        }

        public override void Copy(ColorState aColorState)
        {
            base.Copy(aColorState);

            SelectedColorState lSelectedColorState = (SelectedColorState)aColorState;

            _Selected = lSelectedColorState._Selected;
            _ShowSelected = lSelectedColorState._ShowSelected;
        }

        public Color Selected
        {
            get { return _Selected; }
            set { _Selected = value; }
        }

        /// <summary>
        /// Unlike ShowDisabled and ShowHot, this setter only stores the flag and never writes to
        /// Show.
        /// </summary>
        public bool ShowSelected
        {
            get { return _ShowSelected; }
            set { _ShowSelected = value; }
        }
    }

    public class DisabledSelectedColorState : SelectedColorState
    {
        private Color _DisabledSelected;
        private bool _ShowDisabledSelected;

        /// <summary>
        /// This constructor does not write Show, so a DisabledSelectedColorState gets the same four
        /// writes of true as its base.
        /// </summary>
        public DisabledSelectedColorState()
        {
            _ShowDisabledSelected = true;
        }

        public override void Copy(ColorState aColorState)
        {
            base.Copy(aColorState);

            DisabledSelectedColorState lDisabledSelectedColorState = (DisabledSelectedColorState)aColorState;

            _DisabledSelected = lDisabledSelectedColorState._DisabledSelected;
            _ShowDisabledSelected = lDisabledSelectedColorState._ShowDisabledSelected;
        }

        public Color DisabledSelected
        {
            get { return _DisabledSelected; }
            set { _DisabledSelected = value; }
        }

        /// <summary>
        /// Stores the flag only; Show is not touched.
        /// </summary>
        public bool ShowDisabledSelected
        {
            get { return _ShowDisabledSelected; }
            set { _ShowDisabledSelected = value; }
        }
    }

    public class DisplayedColorState : HotColorState
    {
        private Color _Displayed;
        private bool _ShowDisplayed;

        public DisplayedColorState()
        {
            _ShowDisplayed = true;

            Show = true;
        }

        public override void Copy(ColorState aColorState)
        {
            base.Copy(aColorState);

            DisplayedColorState lDisplayed = (DisplayedColorState)aColorState;

            _Displayed = lDisplayed._Displayed;
            _ShowDisplayed = lDisplayed._ShowDisplayed;
        }

        public Color Displayed
        {
            get { return _Displayed; }
            set { _Displayed = value; }
        }

        public bool ShowDisplayed
        {
            get { return _ShowDisplayed; }
            set
            {
                bool lOldValue = _ShowDisplayed;

                _ShowDisplayed = value;

                // A changed value is pushed into Show, the same way ShowHot does it.
                if (_ShowDisplayed != lOldValue)
                {
                    Show = _ShowDisplayed;
                }
            }
        }
    }

    public class DownColorState : HotColorState
    {
        private Color _Down;
        private bool _ShowDown;

        public DownColorState()
        {
            _ShowDown = true;

            Show = true;
        }

        public override void Copy(ColorState aColorState)
        {
            base.Copy(aColorState);

            DownColorState lDownColorState = (DownColorState) aColorState;

            _Down = lDownColorState._Down;
            _ShowDown = lDownColorState._ShowDown;
        }

        public Color Down
        {
            get { return _Down; }
            set { _Down = value; }
        }

        public bool ShowDown
        {
            get { return _ShowDown; }
            set
            {
                bool lOldValue = _ShowDown;

                _ShowDown = value;

                if (_ShowDown != lOldValue)
                {
                    Show = _ShowDown;
                }
            }
        }
    }

    public class DownDisabledSelectedColorState : DisabledSelectedColorState
    {
        private Color _Down;
        private bool _ShowDown;

        public DownDisabledSelectedColorState()
        {
            _ShowDown = true;

            // This is the fifth write of true: ColorState, DisabledColorState, HotColorState and
            // SelectedColorState have each already written one.
            Show = true;
        }

        public override void Copy(ColorState aColorState)
        {
            base.Copy(aColorState);

            DownDisabledSelectedColorState lDownDisabledSelectedColorState = (DownDisabledSelectedColorState)aColorState;

            _Down = lDownDisabledSelectedColorState._Down;
            _ShowDown = lDownDisabledSelectedColorState._ShowDown;
        }

        public Color Down
        {
            get { return _Down; }
            set { _Down = value; }
        }

        /// <summary>
        /// A plain store, unlike DownColorState.ShowDown, which also writes the new value into
        /// Show.
        /// </summary>
        public bool ShowDown
        {
            get { return _ShowDown; }
            set { _ShowDown = value; }
        }
    }

    public class DownSelectedColorState : DownColorState
    {
        private Color _Selected;
        private bool _ShowSelected;

        public DownSelectedColorState()
        {
            _ShowSelected = true;

            Show = true;
        }

        public override void Copy(ColorState aColorState)
        {
            base.Copy(aColorState);

            DownSelectedColorState lDownSelectedColorState = (DownSelectedColorState)aColorState;

            _Selected = lDownSelectedColorState._Selected;
            _ShowSelected = lDownSelectedColorState._ShowSelected;
        }

        /// <summary>
        /// This class descends from DownColorState, not SelectedColorState, so this Selected colour
        /// and its flag are its own fields.
        /// </summary>
        public Color Selected
        {
            get { return _Selected; }
            set { _Selected = value; }
        }

        public bool ShowSelected
        {
            get { return _ShowSelected; }
            // Stores the flag only; Show is not updated.
            set { _ShowSelected = value; }
        }
    }

    public class DragColorState : HotColorState
    {
        private Color _Drag;
        private bool _ShowDrag;

        public DragColorState()
        {
            _ShowDrag = true;

            Show = true;
        }

        public override void Copy(ColorState aColorState)
        {
            base.Copy(aColorState);

            DragColorState lDragColorState = (DragColorState)aColorState;

            _Drag = lDragColorState._Drag;
            _ShowDrag = lDragColorState._ShowDrag;
        }

        public Color Drag
        {
            get { return _Drag; }
            set { _Drag = value; }
        }

        public bool ShowDrag
        {
            get { return _ShowDrag; }
            set
            {
                bool lOldValue = _ShowDrag;

                _ShowDrag = value;

                // A changed value is written into Show; an unchanged one writes nothing.
                if (_ShowDrag != lOldValue)
                {
                    Show = _ShowDrag;
                }
            }
        }
    }

    public class EditColorState : SelectedColorState
    {
        private Color _Edit;
        private bool _ShowEdit;

        public EditColorState()
        {
            _ShowEdit = true;

            Show = true;
        }

        public override void Copy(ColorState aColorState)
        {
            base.Copy(aColorState);

            EditColorState lEditColorState = (EditColorState)aColorState;

            _Edit = lEditColorState._Edit;
            _ShowEdit = lEditColorState._ShowEdit;
        }

        public Color Edit
        {
            get { return _Edit; }
            set { _Edit = value; }
        }

        public bool ShowEdit
        {
            get { return _ShowEdit; }
            // Stores the flag only; Show is not updated.
            set { _ShowEdit = value; }
        }
    }
}
