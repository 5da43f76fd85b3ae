/*
 * A composite control that pairs an editable text box with a drop-down list. Its own display state
 * (text, font, margins, alignment, wrapping and auto-size) lives in a Texter. Editing, list and
 * popup behaviour live in a TextBoxDropDownController created in the constructor. The
 * popup-related setters store the value first and then call the matching controller method, so the
 * controller sees the new value. Controller events are re-raised as this control's TextEntered and
 * TextChanged events, and Validator never returns null.
 */
namespace quavono
{
	using System.Drawing;

	public class TextBoxDropDown : Control, IChildren, IFocuser, ITexter
	{
		/// <summary>
		/// Supplies the Shifter and WidthStretcher exposed below. Besides the base class state, it
		/// is the only field Copy transfers.
		/// </summary>
		private AnchorLink _AnchorLink;
		private Children _Children;
		private int _DropDownCount;
		private bool _AutoWidthPopup;
		private bool _AutoComplete;		
		private Focuser _Focuser;
		private Texter _Texter;
		private int _RowHeight;

		private TextBoxDropDownSelectionModel _SelectionModel;		
		private TextBoxDropDownController _Controller;
		private TextBoxDropDownValidator _Validator;

		private TextBoxDropDownTextEnteredDelegate _TextEnteredDelegate;
		private TextBoxDropDownTextChangedDelegate _TextChangedDelegate;

		public TextBoxDropDown()
		{
			_AnchorLink = new AnchorLink(this);

			_AutoWidthPopup = true;
			_AutoComplete = true;
			
			// One list row is the font's measured height plus the row margin above and below it;
			// for example, a font height of 13 and a margin of 2 give 17.
			_RowHeight = TextRuler.MeasureHeight(TackleBox.Fonts.Font) + (TackleBox.Sizes.ListBoxRowMargin * 2);

			_Texter = new Texter();
			_Texter.Font = TackleBox.Fonts.Font;
			_Texter.TextAlignment = StandardTextAlignments.LeftCenter;
			// The text is a single line with character wrapping, automatic height and fixed width.
			// The minimum width leaves room for a text box beside the drop-down button.
			_Texter.TextWrap = TextWrap.Character;
			_Texter.LineCount = 1;
			
			_Texter.AutoSize.Width = false;
			_Texter.AutoSize.Height = true;
			_Texter.AutoSize.MinimumHeight = TackleBox.Sizes.DropDownButtonHeight;
			_Texter.AutoSize.MinimumWidth = TackleBox.Sizes.TextBoxWidth + TackleBox.Sizes.DropDownButtonWidth;

			_Texter.Margins.Left = TackleBox.Sizes.TextBoxDropDownLeftMargin;
			_Texter.Margins.Top = TackleBox.Sizes.TextBoxDropDownTopMargin;
			_Texter.Margins.Right = TackleBox.Sizes.TextBoxDropDownRightMargin;
			_Texter.Margins.Bottom = TackleBox.Sizes.TextBoxDropDownBottomMargin;

			_Children = new Children(this);
			
			_DropDownCount = TackleBox.Sizes.DropDownCount;			
			
			_Focuser = new ControlFocuser(this);					

			// The controller receives this control after the Texter, children and focuser exist.
			// Its end-of-edit and text-change events are forwarded through the two handlers below.
			_Controller = new TextBoxDropDownController(this);
			_Controller.AfterEndEdit += new TextBoxDropDownControllerAfterEndEditDelegate(ControllerAfterEndEditHandler);
			_Controller.TextChanged += new TextBoxDropDownControllerTextChangedDelegate(ControllerTextChangedHandler);

			_SelectionModel = new TextBoxDropDownSelectionModel(this);

			Colorizer.Colors = new XPThemeTextBoxDropDownColors();

			BoundsRefresher.Enabled = true;

			// Starts with a null-object validator so that the Validator getter never yields null;
			// the setter keeps the same rule.
			_Validator = new NullTextBoxDropDownValidator(this);
			_Validator.Attach();
		}

		private void ControllerAfterEndEditHandler()
		{			
			TriggerTextEntered();
		}

		private void ControllerTextChangedHandler()
		{		
			TriggerTextChanged();
		}
	
		/// <summary>
		/// Copies the base state and the anchor link only. The cast throws InvalidCastException
		/// when the source is not a TextBoxDropDown.
		/// </summary>
		public override void Copy(Control aSource)
		{			
			base.Copy(aSource);			
						
			TextBoxDropDown tSource = (TextBoxDropDown) aSource;
			
			_AnchorLink.Copy(tSource._AnchorLink);
		}
		
		public TextBoxDropDownController Controller
		{
			get
			{		
				return _Controller;
			}
		}

		/// <summary>
		/// Reads the flag from the controller's inner text box, but writes it through
		/// AllowEditChanged on the controller rather than on the text box.
		/// </summary>
		public bool AllowEdit
		{
			get
			{			
				return _Controller.TextBox.AllowEdit;
			}
			set
			{				
				_Controller.AllowEditChanged(value);
			}
		}

		public bool AutoComplete
		{
			get
			{
				return _AutoComplete;
			}
			set
			{
				// The field is assigned before AutoCompleteChanged runs, so the controller reads
				// the new value if it consults this property.
				_AutoComplete = value;
				_Controller.AutoCompleteChanged();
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

		public bool AutoWidthPopup
		{
			get
			{
				return _AutoWidthPopup;
			}
			set
			{
				_AutoWidthPopup = value;
				_Controller.AutoWidthPopupChanged();
				TriggerChanged();
			}
		}
		
		/// <summary>
		/// The getter casts Colorizer.Colors, which the constructor sets to XP-theme colors. The
		/// cast fails if the colorizer holds a colors object of another type.
		/// </summary>
		public TextBoxDropDownColors Colors
		{
			get
			{				
				return (TextBoxDropDownColors)Colorizer.Colors;
			}
			set
			{		
				Colorizer.Colors = value;
			}
		}

		public int DropDownCount
		{
			get
			{				
				return _DropDownCount;
			}
			set
			{
				_DropDownCount = value;
				_Controller.DropDownCountChanged();
				TriggerChanged();
			}
		}

		public EditOffset EditOffset
		{
			get
			{			
				return _Controller.TextBox.EditOffset;
			}
			set
			{				
				_Controller.TextBox.EditOffset = value;
			}
		}

		public Focuser Focuser
		{
			get
			{
				return _Focuser;
			}
		}

		public Font Font
		{
			get
			{
				return _Texter.Font;
			}
			set
			{				
				_Texter.Font = value;
			}
		}

		public bool IsDisplayed
		{
			get
			{
				return _Controller.IsDisplayed;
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

		public ListBoxModel Model
		{
			get
			{
				return _Controller.ListBox.Model;
			}
			set
			{			
				_Controller.ListBox.Model = value;
			}
		}

		public int RowHeight
		{
			get
			{
				return _RowHeight;
			}
			set
			{
				_RowHeight = value;

				_Controller.RowHeightChanged();
			}
		}

		public TextBoxDropDownSelectionModel SelectionModel
		{
			get
			{				
				return _SelectionModel;
			}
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
			get
			{				
				return (StandardTextAlignment)_Texter.TextAlignment;
			}
			set
			{				
				_Texter.TextAlignment = value;
			}
		}

		public TextWrap TextWrap
		{
			get
			{				
				return _Texter.TextWrap;
			}
			set
			{				
				_Texter.TextWrap = value;
			}
		}

		public TextBoxDropDownValidator Validator
		{
			get
			{
				return _Validator;
			}
			// The old validator is detached before the new one is attached. Passing null installs
			// and attaches a fresh NullTextBoxDropDownValidator instead.
			set
			{
				if (_Validator != null)
				{
					_Validator.Detach();
				}

				_Validator = value;

				if (_Validator != null)
				{
					_Validator.Attach();
				}
				else
				{
					_Validator = new NullTextBoxDropDownValidator(this);
					_Validator.Attach();
				}
			}
		}
		
		private void TriggerTextChanged()
		{
			if (_TextChangedDelegate != null)
			{
				_TextChangedDelegate(this);
			}
		}

		/// <summary>
		/// Handlers are combined and removed through Delegator, and the result is cast back to the
		/// event's delegate type.
		/// </summary>
		public event TextBoxDropDownTextChangedDelegate TextChanged
		{
			add
			{	
				_TextChangedDelegate = (TextBoxDropDownTextChangedDelegate) Delegator.Add(_TextChangedDelegate, value);
			}
			remove
			{
				_TextChangedDelegate = (TextBoxDropDownTextChangedDelegate) Delegator.Remove(_TextChangedDelegate, value);
			}
		}

		private void TriggerTextEntered()
		{
			if (_TextEnteredDelegate != null)
			{
				_TextEnteredDelegate(this);
			}
		}

		public event TextBoxDropDownTextEnteredDelegate TextEntered
		{
			add
			{
				_TextEnteredDelegate = (TextBoxDropDownTextEnteredDelegate) Delegator.Add(_TextEnteredDelegate, value);
			}
			remove
			{	
				_TextEnteredDelegate = (TextBoxDropDownTextEnteredDelegate) Delegator.Remove(_TextEnteredDelegate, value);
			}
		}

		Children IChildren.Children
		{			
			get
			{		
				return _Children;
			}
		}

		Focuser IFocuser.Focuser
		{
			get
			{				
				return _Focuser;
			}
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
