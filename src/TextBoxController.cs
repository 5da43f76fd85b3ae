/*
 * Runs in-place editing for a TextBox. In normal display an internal Label draws the text. While
 * editing, the TextBox is hidden and a borderless Windows Forms TextBox is laid over the form at
 * the box's scrolled bounds, with a TextBoxPopup shown through the form's popup overlay. Editing
 * starts from a trigger click or StartEdit, and ends or cancels on Enter, Esc, popup removal,
 * disable, hide or a form change. Each change to the box's layout, text or look is dispatched to a
 * TextBoxBot subclass created by reflection. The flags _ActiveBot, _StartingEdit, _EndingEdit,
 * _ShowingPopup and _HidingPopup stop the feedback loops between these paths.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
    public class TextBoxController
    {
        /// <summary>
        /// Non-null while a bot runs; change events raised during that time start no further bot
        /// and are dropped.
        /// </summary>
        private TextBoxBot _ActiveBot = null;
        private TextBox _TextBox;
        /// <summary>
        /// Exists only during an edit; it is created in StartEdit and set to null when the edit
        /// ends or is cancelled.
        /// </summary>
        private System.Windows.Forms.TextBox _WindowsTextBox = null;
        private Label _Label;
        private TextBoxPopup _Popup;
        private PopupOverlay _PopupOverlay;
        private Form _Form;
        private TextBoxSelectionModel _SelectionModel;
        private LeftMouseDownToggleTrigger _Trigger;
        private Keyboard _Keyboard;
        private TextBoxValidator _Validator;
        /// <summary>
        /// Text captured at the start of an edit and written back by CancelEdit.
        /// </summary>
        private string _OriginalText;
        /// <summary>
        /// Set during StartEdit so the popup-parented, enabled and visible handlers ignore the side
        /// effects of starting.
        /// </summary>
        private bool _StartingEdit = false;
        private bool _Editing = false;
        /// <summary>
        /// Set during EndEdit and CancelEdit so the hide and popup-removal they cause do not
        /// re-enter them.
        /// </summary>
        private bool _EndingEdit = false;
        /// <summary>
        /// True while StartEdit runs from the popup being shown, telling it not to show the popup a
        /// second time.
        /// </summary>
        private bool _ShowingPopup = false;
        /// <summary>
        /// True while a popup removal ends the edit, telling EndEdit and CancelEdit not to hide the
        /// popup again.
        /// </summary>
        private bool _HidingPopup = false;
        private BooleanStateCounter _ParentCalibrating;
        private TextBoxTextChangedDelegate _TextChangedDelegate = null;
        private TextBoxBeforeStartEditDelegate _BeforeStartEditDelegate = null;
        private TextBoxAfterStartEditDelegate _AfterStartEditDelegate = null;
        private TextBoxAfterEndEditDelegate _AfterEndEditDelegate = null;
        private TextBoxAfterCancelEditDelegate _AfterCancelEditDelegate = null;

        public TextBoxController(TextBox aTextBox)
        {
            _TextBox = aTextBox;
            _SelectionModel = aTextBox.SelectionModel;

            // With no form yet, _Form and _PopupOverlay stay null until AfterFormChanged sets
            // them; StartEdit uses both, so editing needs the box to be on a form.
            if (_TextBox.Form != null)
            {
                _Form = _TextBox.Form;
                _PopupOverlay = _TextBox.Form.PopupOverlay;
            }

            // Controls come first: positioning, the trigger and Hook all use the label and popup.
            CreateControls();
            PositionControls();
            _Keyboard = new Keyboard();
            _Keyboard.Esc.KeyDown += new KeyDownDelegate(EscKeyDownHandler);
            _Keyboard.Enter.KeyDown += new KeyDownDelegate(EnterKeyDownHandler);

            // Clicking the box toggles the popup. The popup's parenting events then start or end
            // the edit, so a mouse-down is the main way into editing.
            _Trigger = new LeftMouseDownToggleTrigger(_TextBox, _Popup, PopupAlignment.TopLeft);
            _Popup.Trigger = _Trigger;
            // Clicks must not open the popup if the box already disallows editing.
            if (!_TextBox.AllowEdit)
            {
                _Trigger.Off();
            }

            _Validator = _TextBox.Validator;
            _TextBox.Focuser.FocusController = new TextBoxFocusController(this);
            _ParentCalibrating = new BooleanStateCounter();
            // The counter is set to count up when set to true; ParentCalibrating reads and sets it.
            _ParentCalibrating.IncrementOnTrue = true;

            // Subscriptions go last, once the popup and keyboard exist.
            Hook();
        }

        /// <summary>
        /// Creates a fresh bot of the given type, which needs a parameterless constructor, and runs
        /// it against this controller. The request is skipped rather than queued if another bot is
        /// running. An exception from Go leaves _ActiveBot set, and every later dispatch is then
        /// skipped.
        /// </summary>
        private void GoBotGo(System.Type aBotType)
        {
            if (_ActiveBot == null)
            {
                _ActiveBot = (TextBoxBot)Activator.CreateInstance(aBotType);
                _ActiveBot.Go(this);
                _ActiveBot = null;
            }
        }

        /// <summary>
        /// The label is a child of the box that does no auto-sizing, paints no background and never
        /// goes hot. It copies text, font, alignment, wrap, margins and line count once here; later
        /// changes arrive through the Texter handlers' bots.
        /// </summary>
        private void CreateControls()
        {
            _Popup = new TextBoxPopup(_TextBox);
            _Popup.AutoRefresh = false;

            _Label = new Label();
            _Label.AutoRefresh = false;
            _Label.Parent = _TextBox;
            _Label.AutoSize.Off();
            _Label.Painter = new NullPainter();
            _Label.CanGoHot = false;
            _Label.Text = _TextBox.Text;

            _Label.Font = _TextBox.Font;
            _Label.TextAlignment.Convert(_TextBox.TextAlignment);
            _Label.TextWrap = _TextBox.TextWrap;
            _Label.Margins = _TextBox.Margins;
            _Label.LineCount = _TextBox.LineCount;
            ((ITextControl)_Label).TextControl.Painter = new TextBoxTextControlPainter(_TextBox);
        }

        /// <summary>
        /// A new Windows text box is built for each edit from the box's current font, text and edit
        /// colors. LineCount 1 gives single-line with no scroll bars; LineCount 3 gives multiline,
        /// word-wrapped text with a vertical scroll bar.
        /// </summary>
        private void CreateWindowsTextBox()
        {
            _WindowsTextBox = new System.Windows.Forms.TextBox();
            _WindowsTextBox.AutoSize = false;
            _WindowsTextBox.BorderStyle = BorderStyle.None;
            _WindowsTextBox.TabStop = false;
            _WindowsTextBox.WordWrap = false;
            _WindowsTextBox.Font = _TextBox.Font;
            _WindowsTextBox.Text = _TextBox.Text;
            _WindowsTextBox.BackColor = _TextBox.Colors.EditFill;
            _WindowsTextBox.ForeColor = _TextBox.Colors.EditText;
            _WindowsTextBox.Multiline = _TextBox.LineCount > 1;
            _WindowsTextBox.WordWrap = _TextBox.LineCount > 1;

            if (_WindowsTextBox.Multiline)
            {
                _WindowsTextBox.ScrollBars = ScrollBars.Vertical;
            }
            else
            {
                _WindowsTextBox.ScrollBars = ScrollBars.None;
            }

            _WindowsTextBox.TextChanged += new EventHandler(WindowsTextBoxTextChangedHandler);
            ((IWindowsControl)_Keyboard).WindowsControl = _WindowsTextBox;
        }

        private void DestroyWindowsTextBox()
        {
            // Setting the parent to null removes the control from the form before its handler is
            // unhooked.
            _WindowsTextBox.Parent = null;
            _WindowsTextBox.TextChanged -= new EventHandler(WindowsTextBoxTextChangedHandler);
            _WindowsTextBox = null;
        }

        private void PositionControls()
        {
            _Label.Bounds.Size = _TextBox.Bounds.Size;
            // The popup takes the box's bounds in form-scrolled coordinates, the same frame
            // StartEdit uses to place the Windows text box.
            _Popup.Bounds.AsRectangle = _TextBox.CalculatedBounds.FormScrolled.AsRectangle;
        }

        private void Hook()
        {
            _TextBox.BeforeFormChanged += new ControlBeforeFormChangedDelegate(TextBoxBeforeFormChangedHandler);
            _TextBox.AfterFormChanged += new ControlAfterFormChangedDelegate(TextBoxAfterFormChangedHandler);
            _TextBox.Bounds.AfterLocationChanged += new BoundsAfterLocationChangedDelegate(TextBoxAfterLocationChangedHandler);
            _TextBox.Bounds.BeforeSizeChanged += new BoundsBeforeSizeChangedDelegate(TextBoxBeforeSizeChangedHandler);
            _TextBox.EnabledChanged += new ControlEnabledChangedDelegate(TextBoxEnabledChangedHandler);
            _TextBox.VisibleChanged += new ControlVisibleChangedDelegate(TextBoxVisibleChangedHandler);
            ((IColorizer)_TextBox).Colorizer.AfterChanged += new ColorizerAfterColorsChangedDelegate(TextBoxColorizerAfterChangedHandler);
            _Popup.Cycle.BeforeParented += new PopupBeforeParentedDelegate(PopupPopupBeforeParentedHandler);
            _Popup.Cycle.AfterDeparented += new PopupAfterDeparentedDelegate(PopupAfterDeparentedHandler);

            Texter t = ((ITexter)_TextBox).Texter;
            t.AutoSize.AutoHeightChanged += new AutoSizeAutoHeightChangedDelegate(TextBoxAutoHeightChangedHandler);
            t.AutoSize.AutoWidthChanged += new AutoSizeAutoWidthChangedDelegate(TextBoxAutoWidthChangedHandler);
            t.AutoSize.MinimumHeightChanged += new AutoSizeMinimumHeightChangedDelegate(TextBoxMinimumHeightChangedHandler);
            t.AutoSize.MinimumWidthChanged += new AutoSizeMinimumWidthChangedDelegate(TextBoxMinimumWidthChangedHandler);
            t.FontChanged += new TexterFontChangedDelegate(TextBoxFontChangedHandler);
            t.LineCountChanged += new TexterLineCountChangedDelegate(TextBoxLineCountChangedHandler);
            t.MarginsChanged += new TexterMarginsChangedDelegate(TextBoxMarginsChangedHandler);
            t.TextChanged += new TexterTextChangedDelegate(TextBoxTextChangedHandler);
            t.TextAlignmentChanged += new TexterTextAlignmentChangedDelegate(TextBoxTextAlignmentChangedHandler);
            t.TextWrapChanged += new TexterTextWrapChangedDelegate(TextBoxTextWrapChangedHandler);
            _TextBox.EditOffset.Changed += new EditOffsetChangedDelegate(EditOffsetChangedHandler);
        }

        private void TextBoxBeforeFormChangedHandler(Control aControl, Form aNewForm, Form aOldForm)
        {
            // The edit is cancelled before the form changes because the Windows text box and popup
            // belong to the old form's window and overlay.
            if (_Editing)
            {
                CancelEdit();
            }
        }

        private void TextBoxAfterFormChangedHandler(Control aControl, Form aNewForm, Form aOldForm)
        {
            if (aNewForm != null)
            {
                _Form = aNewForm;
                _PopupOverlay = aNewForm.PopupOverlay;
            }
            else
            {
                _Form = null;
                _PopupOverlay = null;
            }
        }

        private void TextBoxAfterLocationChangedHandler(Bounds aBounds, Point aNewLocation, Point aOldLocation, Point aDelta)
        {
            // A move with a zero delta starts no bot.
            if (aDelta != Point.Empty)
            {
                this.GoBotGo(typeof(TextBoxLocationBot));
            }
        }

        /// <summary>
        /// Runs before the size is applied and passes the new size to a size bot. Both dimensions
        /// changed selects TextBoxSizeBot; width only selects TextBoxWidthBot; height only selects
        /// TextBoxHeightBot; a zero delta selects none. For example, 100x20 to 120x20 gives a delta
        /// of (20,0), so TextBoxWidthBot runs. The bot needs the size argument, so it is run inline
        /// rather than through GoBotGo, under the same _ActiveBot guard.
        /// </summary>
        private void TextBoxBeforeSizeChangedHandler(Bounds aBounds, Size aNewSize, Size aOldSize, Size aDelta)
        {
            Type t = null;

            if (aDelta.Width != 0 && aDelta.Height != 0)
            {
                t = typeof(TextBoxSizeBot);
            }
            else if (aDelta.Width != 0)
            {
                t = typeof(TextBoxWidthBot);
            }
            else if (aDelta.Height != 0)
            {
                t = typeof(TextBoxHeightBot);
            }

            if (_ActiveBot == null && t != null)
            {
                TextBoxSizeBaseBot bot = (TextBoxSizeBaseBot)Activator.CreateInstance(t);
                _ActiveBot = bot;
                bot.Go(this, aNewSize);
                _ActiveBot = null;
            }
        }

        private void TextBoxAutoHeightChangedHandler(AutoSize aAutoSize, bool aNewValue, bool aOldValue)
        {
            this.GoBotGo(typeof(TextBoxAutoHeightBot));
        }

        private void TextBoxAutoWidthChangedHandler(AutoSize aAutoSize, bool aNewValue, bool aOldValue)
        {
            this.GoBotGo(typeof(TextBoxAutoWidthBot));
        }

        private void TextBoxMinimumHeightChangedHandler(AutoSize aAutoSize, int aNewValue, int aOldValue)
        {
            this.GoBotGo(typeof(TextBoxAutoSizeMinimumHeightBot));
        }

        private void TextBoxMinimumWidthChangedHandler(AutoSize aAutoSize, int aNewValue, int aOldValue)
        {
            this.GoBotGo(typeof(TextBoxAutoSizeMinimumWidthBot));
        }

        private void TextBoxColorizerAfterChangedHandler()
        {
            this.GoBotGo(typeof(TextBoxColorsBot));
        }

        private void TextBoxFontChangedHandler()
        {
            this.GoBotGo(typeof(TextBoxFontBot));
        }

        private void TextBoxLineCountChangedHandler(int aNewValue, int aOldValue)
        {
            this.GoBotGo(typeof(TextBoxLineCountBot));
        }

        private void TextBoxMarginsChangedHandler()
        {
            this.GoBotGo(typeof(TextBoxMarginsBot));
        }

        private void TextBoxTextChangedHandler()
        {
            GoBotGo(typeof(TextBoxTextBot));
        }

        private void TextBoxTextAlignmentChangedHandler()
        {
            this.GoBotGo(typeof(TextBoxTextAlignmentBot));
        }

        private void TextBoxTextWrapChangedHandler()
        {
            this.GoBotGo(typeof(TextBoxTextWrapBot));
        }

        private void TextBoxEnabledChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
        {
            // StartEdit hides the box itself and EndEdit shows it again; without this guard, the
            // hide during StartEdit would end the edit it is starting.
            if (!_StartingEdit && !_EndingEdit)
            {
                if (_Editing && !aNewValue)
                {
                    EndEdit();
                }
            }
        }

        private void TextBoxVisibleChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
        {
            if (!_StartingEdit && !_EndingEdit)
            {
                if (_Editing && !aNewValue)
                {
                    EndEdit();
                }
            }
        }

        private void EditOffsetChangedHandler()
        {
            GoBotGo(typeof(TextBoxEditOffsetBot));
        }

        private void EscKeyDownHandler(Key aKey)
        {
            this.CancelEdit();
        }

        private void EnterKeyDownHandler(Key aKey)
        {
            // Enter commits only in single-line mode; in a multiline box it is left to the Windows
            // text box. The validate bot runs first, and an invalid value keeps the edit open.
            if (!_WindowsTextBox.Multiline)
            {
                GoBotGo(typeof(TextBoxValidateBot));
                if (this.TextBox.Validator.Valid)
                {
                    EndEdit();
                }
            }
        }

        private void PopupPopupBeforeParentedHandler(Popup aPopup)
        {
            // The popup being shown by a trigger click starts the edit. When StartEdit shows the
            // popup itself, _StartingEdit is already set, so this does nothing.
            if (!_StartingEdit)
            {
                _ShowingPopup = true;
                this.StartEdit();
                _ShowingPopup = false;
            }
        }

        private void PopupAfterDeparentedHandler(Popup aPopup)
        {
            // A popup removed from outside EndEdit and CancelEdit, such as by a second click,
            // commits a valid value and reverts an invalid one. _HidingPopup stops either path
            // from hiding the popup again.
            if (!_EndingEdit)
            {
                _HidingPopup = true;

                if (_Validator.Valid)
                {
                    EndEdit();
                }
                else
                {
                    CancelEdit();
                }

                _HidingPopup = false;
            }
        }

        private void WindowsTextBoxTextChangedHandler(object aSender, EventArgs ea)
        {
            GoBotGo(typeof(TextBoxWindowsTextBoxTextBot));
        }

        public void AllowEditChanged()
        {
            GoBotGo(typeof(TextBoxAllowEditBot));
        }

        public void ValidatorChanged()
        {
            // The validator is re-read from the box, and an open edit is revalidated at once.
            _Validator = _TextBox.Validator;
            if (_Editing)
            {
                GoBotGo(typeof(TextBoxValidateBot));
            }
        }

        public void TypeAheadMarginChanged(int aNewValue, int aOldValue)
        {
            if (this.Editing)
            {
                GoBotGo(typeof(TextBoxTypeAheadMarginBot));
            }
        }

        /// <summary>
        /// _Editing is set first so a nested call returns at once. BeforeStartEdit fires before the
        /// original text is captured and before the Windows box copies the text, so a handler that
        /// changes the text changes both what is edited and what a cancel restores.
        /// </summary>
        public void StartEdit()
        {
            if (!_Editing)
            {
                _Editing = true;
                _StartingEdit = true;
                _TextBox.AutoRefresh = false;
                _TextBox.Visible = false;
                TriggerBeforeStartEdit();
                _OriginalText = _TextBox.Text;
                CreateWindowsTextBox();

                // Example: an area of 100x20 at (10,30) with EditOffset (3,2) and border 1 puts
                // the Windows box at (13,32), sized 96x17.
                Rectangle area = this.TextBox.CalculatedBounds.FormScrolled.AsRectangle;
                Point loc = area.Location;
                loc.Offset(this.TextBox.EditOffset.X, this.TextBox.EditOffset.Y);
                _WindowsTextBox.Location = loc;
                _WindowsTextBox.Width = area.Width - (_TextBox.EditOffset.X + _TextBox.Style.BorderThickness);
                _WindowsTextBox.Height = area.Height - (_TextBox.EditOffset.Y + _TextBox.Style.BorderThickness);

                // The popup is placed at the box's form location and shown, unless its own showing
                // already started this edit.
                if (!_ShowingPopup)
                {
                    _Popup.Bounds.Location = area.Location;
                    _PopupOverlay.ShowPopup(_Popup);
                }
                // After it is parented to the form window, it takes focus and selects all, so
                // typing replaces the old text.
                _WindowsTextBox.Parent = _Form.WindowsForm;
                _WindowsTextBox.Focus();
                _WindowsTextBox.SelectAll();
                // Keys held down on the form keyboard are carried over, and EndEdit and CancelEdit
                // copy them back the other way.
                _Keyboard.CopyKeysDown(_Form.Keyboard);
                // The flag is cleared before AfterStartEdit, so handlers see a settled editing
                // state.
                _StartingEdit = false;
                TriggerAfterStartEdit();
            }
        }

        public void CancelEdit()
        {
            if (_Editing)
            {
                _EndingEdit = true;
                // Only a cancel hides the validator; EndEdit leaves it alone.
                _Validator.Hide();
                _Form.Keyboard.CopyKeysDown(_Keyboard);
                
                if (!_HidingPopup)
                {
                    _PopupOverlay.HidePopup(_Popup);
                }
                
                DestroyWindowsTextBox();
                // _Editing is already false and the Windows box is gone when the original text is
                // written back, so the text-changed handling that follows sees a finished edit.
                _Editing = false;
                _TextBox.Text = _OriginalText;
                _TextBox.AutoRefresh = true;
                _TextBox.Visible = true;
                _EndingEdit = false;
                TriggerAfterCancelEdit();
            }
        }

        public void EndEdit()
        {
            if (_Editing)
            {
                _EndingEdit = true;
                // EndEdit writes no text itself; the box keeps whatever text it holds when the
                // edit closes.
                _Form.Keyboard.CopyKeysDown(_Keyboard);

                if (!_HidingPopup)
                {
                    _PopupOverlay.HidePopup(_Popup);
                }
                
                DestroyWindowsTextBox();
                _TextBox.AutoRefresh = true;
                _TextBox.Visible = true;
                _Editing = false;
                _EndingEdit = false;
                // Flags are cleared before AfterEndEdit, which TextBox turns into its TextEntered
                // event.
                TriggerAfterEndEdit();
            }
        }

        public Keyboard Keyboard
        {
            get
            {
                return _Keyboard;
            }
        }

        public Label Label
        {
            get { return _Label; }
        }

        public bool ParentCalibrating
        {
            get
            {
                 return _ParentCalibrating.Value;
            }

            set
            {
                _ParentCalibrating.Value = value;
            }
        }

        public TextBoxPopup Popup
        {
            get { return _Popup; }
        }

        public TextBox TextBox
        {
            get
            {
                return _TextBox;
            }
        }
        
        public LeftMouseDownToggleTrigger Trigger
        {
            get { return _Trigger; }
        }
        
        /// <summary>
        /// Null outside an edit.
        /// </summary>
        public System.Windows.Forms.TextBox WindowsTextBox
        {
            get
            {
                return _WindowsTextBox;
            }
        }

        public bool StartingEdit
        {
            get
            {
                return _StartingEdit;
            }
        }

        public bool Editing
        {
            get
            {
                return _Editing;
            }
        }

        public bool EndingEdit
        {
            get
            {
                return _EndingEdit;
            }
        }

        /// <summary>
        /// Public so code outside this class can raise it; TextBox forwards it as its own
        /// TextChanged event.
        /// </summary>
        public void TriggerTextChanged(string aNewText)
        {
            if (_TextChangedDelegate != null)
            {
                _TextChangedDelegate(_TextBox, aNewText);
            }
        }

        public event TextBoxTextChangedDelegate TextChanged
        {
            add
            {
                _TextChangedDelegate = (TextBoxTextChangedDelegate)Delegator.Add(_TextChangedDelegate, value);
            }
            remove
            {
                _TextChangedDelegate = (TextBoxTextChangedDelegate)Delegator.Remove(_TextChangedDelegate, value);
            }
        }

        /// <summary>
        /// Raised inside StartEdit after the box is hidden and before the original text is
        /// captured.
        /// </summary>
        public void TriggerBeforeStartEdit()
        {
            if (_BeforeStartEditDelegate != null)
            {
                _BeforeStartEditDelegate(_TextBox);
            }
        }

        public event TextBoxBeforeStartEditDelegate BeforeStartEdit
        {
            add
            {
                _BeforeStartEditDelegate = (TextBoxBeforeStartEditDelegate)Delegator.Add(_BeforeStartEditDelegate, value);
            }
            remove
            {
                _BeforeStartEditDelegate = (TextBoxBeforeStartEditDelegate)Delegator.Remove(_BeforeStartEditDelegate, value);
            }
        }

        public void TriggerAfterStartEdit()
        {
            if (_AfterStartEditDelegate != null)
            {
                _AfterStartEditDelegate(_TextBox);
            }
        }

        public event TextBoxAfterStartEditDelegate AfterStartEdit
        {
            add
            {
                _AfterStartEditDelegate = (TextBoxAfterStartEditDelegate)Delegator.Add(_AfterStartEditDelegate, value);
            }
            remove
            {
                _AfterStartEditDelegate = (TextBoxAfterStartEditDelegate)Delegator.Remove(_AfterStartEditDelegate, value);
            }
        }

        public void TriggerAfterEndEdit()
        {
            if (_AfterEndEditDelegate != null)
            {
                _AfterEndEditDelegate(_TextBox);
            }
        }

        public event TextBoxAfterEndEditDelegate AfterEndEdit
        {
            add
            {
                _AfterEndEditDelegate = (TextBoxAfterEndEditDelegate)Delegator.Add(_AfterEndEditDelegate, value);
            }
            remove
            {
                _AfterEndEditDelegate = (TextBoxAfterEndEditDelegate)Delegator.Remove(_AfterEndEditDelegate, value);
            }
        }

        /// <summary>
        /// Raised last in CancelEdit, after the original text is restored and the box is visible
        /// again.
        /// </summary>
        public void TriggerAfterCancelEdit()
        {
            if (_AfterCancelEditDelegate != null)
            {
                _AfterCancelEditDelegate(_TextBox);
            }
        }

        public event TextBoxAfterCancelEditDelegate AfterCancelEdit
        {
            add
            {
                _AfterCancelEditDelegate = (TextBoxAfterCancelEditDelegate)Delegator.Add(_AfterCancelEditDelegate, value);
            }
            remove
            {
                _AfterCancelEditDelegate = (TextBoxAfterCancelEditDelegate)Delegator.Remove(_AfterCancelEditDelegate, value);
            }
        }
    }
}
