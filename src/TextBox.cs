/*
 * A text-box control that draws its text through a Texter and hands in-place editing to a
 * TextBoxController. The constructor sets size, font, single-line layout, border-aware margins, a
 * null validator, a focuser and the edit offset, then builds the controller last. Most properties
 * forward to the Texter, whose change events the controller listens to. Calls such as StartEdit,
 * EndEdit and CancelEdit go to the controller, and the controller's end-edit and text-changed
 * events come back out as this control's TextEntered and TextChanged events.
 */
using System;
using System.Drawing;

namespace quavono
{
    public class TextBox : Control, IChildren, IFocuser, ITexter
    {
        private bool _AllowEdit;
        private AnchorLink _AnchorLink;
        private Children _Children;
        private EditOffset _EditOffset;
        private Focuser _Focuser;
        private TextBoxStyle _Style;
        private Texter _Texter;
        private bool _TypeAhead;
        private int _TypeAheadMargin;
        private TextBoxController _Controller;
        private TextBoxSelectionModel _SelectionModel;
        private TextBoxValidator _Validator;
        private TextBoxTextEnteredDelegate _TextEnteredDelegate = null;
        private TextBoxTextChangedDelegate _TextChangedDelegate = null;

        public TextBox()
        {
            // Default size comes from the shared TackleBox size table.
            this.Bounds.Size = new Size(TackleBox.Sizes.TextBoxWidth, TackleBox.Sizes.TextBoxHeight);

            // Clicks are accepted only while editing is allowed; the AllowEdit setter keeps this
            // flag in step.
            this.Clicker.Enabled = true;

            AutoRefresh = true;
            _AllowEdit = true;
            _AnchorLink = new AnchorLink(this);
            _Children = new Children(this);
            _SelectionModel = new TextBoxSelectionModel(this);
            _Style = new TextBoxStyle();
            _Texter = new Texter();

            _Texter.Font = TackleBox.Fonts.Font;
            _Texter.TextAlignment = StandardTextAlignments.LeftTop;
            _Texter.LineCount = 1;
            _Texter.TextWrap = TextWrap.Character;
            // Each margin adds the style's border thickness so text starts inside the border: a
            // left margin constant of 2 with a border of 1 gives 3.
            _Texter.Margins.Left = TackleBox.Sizes.TextBoxLeftMargin + _Style.BorderThickness;
            _Texter.Margins.Top = TackleBox.Sizes.TextBoxTopMargin + _Style.BorderThickness;
            _Texter.Margins.Right = TackleBox.Sizes.TextBoxRightMargin + _Style.BorderThickness;
            _Texter.Margins.Bottom = TackleBox.Sizes.TextBoxBottomMargin + _Style.BorderThickness;

            _Validator = new NullTextBoxValidator(this);
            _Focuser = new ControlFocuser(this);
            _EditOffset = new EditOffset();
            _EditOffset.X = TackleBox.Sizes.TextBoxEditOffset.X;
            _EditOffset.Y = TackleBox.Sizes.TextBoxEditOffset.Y;
            // Type-ahead margin defaults to one line of the current font; the Font setter resets
            // it the same way.
            _TypeAheadMargin = _Texter.Font.Height;
            
            // The controller must be built after every field above, because its constructor reads
            // SelectionModel, Text, Font, Margins, LineCount, AllowEdit, Validator and Focuser and
            // subscribes to EditOffset and Texter events; created earlier it would see nulls.
            _Controller = new TextBoxController(this);
            _Controller.AfterEndEdit += new TextBoxAfterEndEditDelegate(ControllerAfterEndEditHandler);
            _Controller.TextChanged += new TextBoxTextChangedDelegate(ControllerTextChangedHandler);
            
            // The setter for Validator keeps the same pairing: the old validator is detached
            // before the new one is attached.
            _Validator.Attach();
            this.Colorizer.Colors = new XPThemeTextBoxColors();
        }

        /// <summary>
        /// TextEntered is raised only when an edit ends normally, not on cancel, and carries the
        /// text the Texter holds at that moment.
        /// </summary>
        private void ControllerAfterEndEditHandler(TextBox aTextBox)
        {
            TriggerTextEntered(_Texter.Text);
        }

        private void ControllerTextChangedHandler(TextBox aTextBox, string aNewText)
        {
            TriggerTextChanged(aNewText);
        }

        public override void Copy(Control aSource)
        {
            base.Copy(aSource);
            // The cast throws InvalidCastException if the source is not a TextBox; beyond the base
            // copy only the anchor link is copied.
            TextBox c = (TextBox)aSource;
            _AnchorLink.Copy(c._AnchorLink);
        }

        public void StartEdit()
        {
            // A request to edit is silently ignored while editing is disallowed; the controller
            // also ignores it while an edit is already running.
            if (_AllowEdit)
            {
                _Controller.StartEdit();
            }
        }

        public void CancelEdit()
        {
            _Controller.CancelEdit();
        }

        public void EndEdit()
        {
            _Controller.EndEdit();
        }

        public TextBoxController Controller
        {
            get { return _Controller; }
        }

        public bool AllowEdit
        {
            get 
            { 
                return _AllowEdit; 
            }
            set 
            {
                // Order: the flag changes, clicks follow it, the controller reacts through its
                // AllowEdit bot, and only then is Changed raised.
                _AllowEdit = value; 
                this.Clicker.Enabled = _AllowEdit;
                _Controller.AllowEditChanged();
                TriggerChanged();
            }
        }

        public AutoSize AutoSize
        {
            get 
            { 
                return _Texter.AutoSize; 
            }
            set 
            {
                _Texter.AutoSize = value;
            }
        }
        
        public TextBoxColors Colors
        {
            get
            {
                // The cast throws if the colorizer was given colors that are not TextBoxColors.
                return (TextBoxColors)this.Colorizer.Colors;
            }
            set
            {
                this.Colorizer.Colors = value;
            }
        }

        public bool Editing
        {
            get { return _Controller.Editing; }
        }

        public EditOffset EditOffset
        {
            get { return _EditOffset; }
            // Values are copied into the existing object rather than replacing it, so the
            // controller's subscription to its Changed event stays attached.
            set { _EditOffset.Copy(value); }
        }

        public System.Drawing.Font Font
        {
            get
            {
                return _Texter.Font;
            }
            set
            {
                // The margin is taken from the new font before it is stored, so a null font throws
                // before the Texter changes. This path skips the TypeAheadMargin setter, so the
                // controller is not told about the new margin.
                _TypeAheadMargin = value.Height;
                _Texter.Font = value;
            }
        }

        public Focuser Focuser
        {
            get { return _Focuser; }
        }

        public int LineCount
        {
            get { return _Texter.LineCount; }
            set 
            {
                // Type-ahead is kept to single-line boxes: asking for more than one line switches
                // it off. The TypeAhead setter enforces the same rule from the other side.
                if (_TypeAhead && value > 1)
                {
                    _TypeAhead = false;
                }
                _Texter.LineCount = value; 
            }
        }

        public Margins Margins
        {
            get 
            { 
                return _Texter.Margins; 
            }
            set 
            {
                _Texter.Margins = value;
            }
        }

        public TextBoxSelectionModel SelectionModel
        {
            get { return _SelectionModel; }
        }

        public Shifter Shifter
        {
            get
            {
                return _AnchorLink.Shifter;
            }
        }
        
        public WidthStretcher Stretcher
        {
            get
            {
                return _AnchorLink.WidthStretcher;
            }
        }

        public TextBoxStyle Style
        {
            get { return _Style; }
        }

        public string Text
        {
            get 
            { 
                return _Texter.Text; 
            }
            set 
            {
                _Texter.Text = value;
            }
        }

        public StandardTextAlignment TextAlignment
        {
            get { return (StandardTextAlignment)_Texter.TextAlignment; }
            set { _Texter.TextAlignment = value; }
        }

        public TextWrap TextWrap
        {
            get { return _Texter.TextWrap; }
            set { _Texter.TextWrap = value; }
        }

        public bool TypeAhead
        {
            get
            {
                return _TypeAhead;
            }
            set
            {
                _TypeAhead = value;
                // Turning type-ahead on in a multi-line box goes through the LineCount property to
                // force one line; Changed is raised here only on the other path.
                if (_TypeAhead && _Texter.LineCount > 1)
                {
                    this.LineCount = 1;
                }
                else
                {
                    TriggerChanged();
                }

            }
        }

        public int TypeAheadMargin
        {
            get
            {
                return _TypeAheadMargin;
            }
            set
            {
                // The old value is passed along, but the controller acts on the change only while
                // an edit is running.
                int oldMargin = _TypeAheadMargin;
                _TypeAheadMargin = value;
                _Controller.TypeAheadMarginChanged(_TypeAheadMargin, oldMargin);
                TriggerChanged();
            }
        }

        public TextBoxValidator Validator
        {
            get { return _Validator; }
            set
            {
                // A validator stays bound to the text box it was built for, so one made for
                // another box is rejected before anything changes. Null restores a
                // NullTextBoxValidator, so _Validator is never null. After the swap the controller
                // re-reads it and revalidates if an edit is open.
                if (value != null && value.TextBox != this)
                {
                    throw new Exception(this.GetType().FullName + string.Format(".set_Validator(): Cannot assign validator to multiple text boxes."));
                }
                
                _Validator.Detach();

                if (value == null)
                {
                    _Validator = new NullTextBoxValidator(this);
                }
                else
                {
                    _Validator = value;
                }

                _Validator.Attach();

                _Controller.ValidatorChanged();
            }
        }

        private void TriggerTextChanged(string aNewText)
        {
            if (_TextChangedDelegate != null)
            {
                _TextChangedDelegate(this, aNewText);
            }
        }

        public event TextBoxTextChangedDelegate TextChanged
        {
            add
            {
                // The event uses an explicit backing field combined through Delegator;
                // TriggerTextChanged reads that field.
                _TextChangedDelegate = (TextBoxTextChangedDelegate)Delegator.Add(_TextChangedDelegate, value);
            }
            remove
            {
                _TextChangedDelegate = (TextBoxTextChangedDelegate)Delegator.Remove(_TextChangedDelegate, value);
            }
        }

        private void TriggerTextEntered(string aNewText)
        {
            if (_TextEnteredDelegate != null)
            {
                _TextEnteredDelegate(this, aNewText);
            }
        }

        public event TextBoxTextEnteredDelegate TextEntered
        {
            add
            {
                _TextEnteredDelegate = (TextBoxTextEnteredDelegate)Delegator.Add(_TextEnteredDelegate, value);
            }
            remove
            {
                _TextEnteredDelegate = (TextBoxTextEnteredDelegate)Delegator.Remove(_TextEnteredDelegate, value);
            }
        }
        
        /// <summary>
        /// Children, Focuser and Texter are reachable through these interfaces; the controller uses
        /// ITexter to hook the Texter's change events.
        /// </summary>
        Children IChildren.Children
        {
            get { return _Children; }
        }

        Focuser IFocuser.Focuser
        {
            get { return _Focuser; }
        }

        Texter ITexter.Texter
        {
            get
            {
                return _Texter;
            }
        }
    }
}
