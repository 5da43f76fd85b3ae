/*
 * Implements a clickable button that draws text and carries selected and locked flags for an owner
 * such as a selection ring. Changes to text, font, alignment and size all lead to Calibrate, which
 * measures the text into a TextMetric. The property setters then refresh the button and raise
 * Changed. Clicks from the base Clicker are raised again as this button's Click event. The
 * companion focus controller adds the button to the focus ring, lets Space click it while it has
 * focus, and removes it from the ring when it is disabled or hidden.
 */
namespace quavono
{
	public class TextButton : quavono.Control, quavono.IFocuser
	{
		private quavono.AnchorLink _AnchorLink;
		private object _Data;
		private bool _Selected;
		private bool _Locked;
		private quavono.Focuser _Focuser;
		private System.Drawing.Font _Font;
		private string _Text;
		private quavono.StandardTextAlignment _TextAlignment;
		/// <summary>
		/// Starts as a NullTextMetric so there is a metric before the first measurement. Every
		/// Calibrate replaces it.
		/// </summary>
		private quavono.TextMetric _TextMetric;	
		private TextButtonClickDelegate _TextButtonClickDelegate;
		private quavono.TextButtonSelectedChangedDelegate _TextButtonSelectedChangedDelegate;
		private quavono.TextButtonLockedChangedDelegate _TextButtonLockedChangedDelegate;

		public TextButton()
		{
			_AnchorLink = new AnchorLink(this);

			_Text = string.Empty;
			_Font = TackleBox.Fonts.Font;

			// Only alignments assigned through the TextAlignment setter get their Changed event
			// hooked to Calibrate.
			_TextAlignment = quavono.StandardTextAlignments.CenterCenter;
			_TextMetric = new quavono.NullTextMetric();

			_Focuser = new quavono.ControlFocuser(this);
			_Focuser.FocusController = new TextButtonFocusController(this);
			Clicker.Cycle.Click += new quavono.ClickDelegate(ClickerClickHandler);

			// The size handler is hooked before the default size is assigned, so that assignment
			// is measured the same way as any later resize.
			Bounds.AfterSizeChanged += new quavono.BoundsAfterSizeChangedDelegate(BoundsAfterSizeChangedHandler);
			Bounds.Size = new System.Drawing.Size(TackleBox.Sizes.TextButtonWidth, TackleBox.Sizes.TextButtonHeight);

			this.AutoRefresh = true;

			Colorizer.Colors = new XPThemeTextButtonColors();
		}
		public TextButton(string aText) : this()
		{
			_Text = aText;
			// Measures again because the chained constructor measured an empty string. The field
			// is written directly, so no refresh or Changed event is raised.
			Calibrate();
		}

		/// <summary>
		/// Measures _Text in _Font within the current Bounds size and alignment. A change to any of
		/// these four must call this method, or TextMetric goes stale.
		/// </summary>
		private void Calibrate()
		{
			_TextMetric = quavono.TextRuler.MeasureAndPosition(_Text, _Font, Bounds.Size, _TextAlignment);
		}
		private void TextAlignmentChangedHandler()
		{
			Calibrate();
		}
		private void BoundsAfterSizeChangedHandler(Bounds aBounds, System.Drawing.Size aNewSize, System.Drawing.Size aOldSize, System.Drawing.Size aDelta)
		{
			Calibrate();
		}
		private void ClickerClickHandler(quavono.Control aControl)
		{
			TriggerClick();
		}
		/// <summary>
		/// Beyond the base copy, only the anchor link and the selected flag are taken. Text, font,
		/// alignment, locked state and data keep this button's values. The cast throws if aSource
		/// is not a TextButton.
		/// </summary>
		public override void Copy(quavono.Control aSource)
		{
			base.Copy(aSource);

			TextButton lSource = (TextButton)aSource;
			_AnchorLink.Copy(lSource._AnchorLink);
			_Selected = lSource._Selected;
		}

		#region Properties
		public quavono.Shifter Shifter
		{	
			get	{return _AnchorLink.Shifter;}
		}
		public quavono.TextButtonColors Colors
		{
			get {return (quavono.TextButtonColors)Colorizer.Colors;}
			set {Colorizer.Colors = value;}
		}

		public object Data
		{
			get {return _Data;}
			set {_Data = value;}
		}

		public System.Drawing.Font Font
		{
			get
			{
				return _Font;
			}
			set
			{
				// Keeps a private clone of the font. A null value throws here, before any state
				// changes.
				_Font = (System.Drawing.Font)value.Clone();
				Calibrate();
				PropertyRefresher.Refresh();
				TriggerChanged();
			}
		}
		public quavono.Focuser Focuser
		{
			get {return _Focuser;}
		}
		public bool Selected
		{
			get
			{
				return _Selected;
			}
			set
			{
				// SelectedChanged fires on every set, even when the value does not change, and
				// Changed follows it. Locked behaves the same way.
				_Selected = value;

				TriggerSelectedChanged();

				TriggerChanged();
				
			}
		}
		public bool Locked
		{
			get
			{
				return _Locked;
			}
			set
			{
				_Locked = value;

				TriggerLockedChanged();

				TriggerChanged();
				
			}
		}
		public string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				_Text = value;
				Calibrate();
				PropertyRefresher.Refresh();
				TriggerChanged();
			}
		}
		public quavono.TextMetric TextMetric
		{	
			get
			{
				return _TextMetric;
			}
		}
		public quavono.StandardTextAlignment TextAlignment
		{	
			get
			{
				return _TextAlignment;
			}
			set
			{
				// Null is rejected before anything is unhooked, so a failed set leaves the old
				// alignment in use and subscribed.
				if (value == null) throw new System.Exception(this.GetType().FullName + ".set_TextAlignment(): value is null.");
				// The Changed subscription moves from the old alignment to the new one, so edits
				// made inside the current alignment measure the text again.
				_TextAlignment.Changed -= new TextAlignmentChangedDelegate(TextAlignmentChangedHandler);
				_TextAlignment = value;
				_TextAlignment.Changed += new TextAlignmentChangedDelegate(TextAlignmentChangedHandler);
				Calibrate();
				PropertyRefresher.Refresh();
				TriggerChanged();
			}
		}
		#endregion

		#region Methods
		public override void MouseDown()
		{
			this.Refresh();
		}
		public override void MouseMove()
		{
			// Plain mouse moves do not repaint; only moves with the left button held do.
			if (Mouse.LeftButtonDown)
			{
				this.Refresh();
			}
		}
		public override void MouseUp()
		{
			this.Refresh();
		}
		#endregion

		#region Events
		public void TriggerClick()
		{
			if (_TextButtonClickDelegate != null)
			{
				_TextButtonClickDelegate(this);
			}
		}
		public event TextButtonClickDelegate Click
		{
			add
			{
				// Handlers are combined through Delegator. TriggerClick invokes the resulting
				// list, and with no handlers it does nothing.
				_TextButtonClickDelegate = (TextButtonClickDelegate)Delegator.Add(_TextButtonClickDelegate, value);
			}
			remove
			{
				_TextButtonClickDelegate = (TextButtonClickDelegate)Delegator.Remove(_TextButtonClickDelegate, value);
			}
		}
		public void TriggerSelectedChanged()
		{
			if (_TextButtonSelectedChangedDelegate != null)
			{
				_TextButtonSelectedChangedDelegate(this);
			}
		}
		public event TextButtonSelectedChangedDelegate SelectedChanged
		{
			add
			{
				_TextButtonSelectedChangedDelegate = (quavono.TextButtonSelectedChangedDelegate)Delegator.Add(_TextButtonSelectedChangedDelegate, value);
			}
			remove
			{
				_TextButtonSelectedChangedDelegate = (quavono.TextButtonSelectedChangedDelegate)Delegator.Remove(_TextButtonSelectedChangedDelegate, value);
			}
		}
		public void TriggerLockedChanged()
		{
			if (_TextButtonLockedChangedDelegate != null)
			{
				_TextButtonLockedChangedDelegate(this);
			}
		}
		public event TextButtonLockedChangedDelegate LockedChanged
		{
			add
			{
				_TextButtonLockedChangedDelegate = (quavono.TextButtonLockedChangedDelegate)Delegator.Add(_TextButtonLockedChangedDelegate, value);
			}
			remove
			{
				_TextButtonLockedChangedDelegate = (quavono.TextButtonLockedChangedDelegate)Delegator.Remove(_TextButtonLockedChangedDelegate, value);
			}
		}
		#endregion

		#region IFocuser Members
		quavono.Focuser IFocuser.Focuser
		{
			get
			{
				return _Focuser;
			}
		}
		#endregion
	}

	#region TextButtonFocusController
	/// <summary>
	/// Manages the button's place in the focus ring. Attach hooks changes to enabled and visible
	/// and the mouse-down event, and On and Off set the focused flag and subscribe or unsubscribe
	/// the Space key.
	/// </summary>
	public class TextButtonFocusController : quavono.FocusController
	{
		#region Variables
		private TextButton _TextButton;
		#endregion
		#region Constructors
		public TextButtonFocusController(TextButton aTextButton) : base((quavono.Control)aTextButton)
		{
			_TextButton = aTextButton;
		}
		#endregion
		#region Event Handlers
		private void TextButtonLeftMouseDownHandler(quavono.Control aControl)
		{
			// Pressing the mouse on the button makes this controller the ring's active controller.
			FocusRing.ActiveController = this;
		}
		private void TextButtonEnabledChangedHandler(quavono.Control aControl, bool aNewValue, bool aOldValue)
		{
			// Notifications with no change are ignored. Adding the button back needs both Visible
			// and Enabled, so enabling a hidden button keeps it out of the ring.
			if (aNewValue != aOldValue)
			{
				if (!aNewValue)
				{
					FocusRing.Remove(this);
				}
				else if (_TextButton.Visible && _TextButton.Enabled)
				{
					FocusRing.Add(this);
				}
			}
		}
		private void TextButtonVisibleChangedHandler(quavono.Control aControl, bool aNewValue, bool aOldValue)
		{
			if (aNewValue != aOldValue)
			{
				// Same pattern as the enabled handler: hiding removes the button, and showing adds
				// it only if it is also enabled.
				if (!_TextButton.Visible)
				{
					FocusRing.Remove(this);
				}
				else if (_TextButton.Visible && _TextButton.Enabled)
				{
					FocusRing.Add(this);
				}
			}
		}
		private void SpaceKeyDownHandler(quavono.Key aKey)
		{
			// Space clicks only when this button has focus. The click goes through the Clicker
			// cycle, so it reaches ClickerClickHandler and the Click event just as a mouse click
			// does.
			if (_TextButton.Focuser.Focused)
			{
				((quavono.IClicker)_TextButton).Clicker.Cycle.TriggerClick();
			}
		}
		#endregion
		protected override void On()
		{
			// The Space handler is subscribed only while this controller is on; Off clears focus
			// first and then unsubscribes it.
			FocusRing.Keyboard.Space.KeyDown += new KeyDownDelegate(SpaceKeyDownHandler);
			_TextButton.Focuser.Focused = true;
		}
		protected override void Off()
		{
			_TextButton.Focuser.Focused = false;
			FocusRing.Keyboard.Space.KeyDown -= new KeyDownDelegate(SpaceKeyDownHandler);
		}
		public override void Attach(Form aForm)
		{
			_TextButton.EnabledChanged += new ControlEnabledChangedDelegate(TextButtonEnabledChangedHandler);
			_TextButton.VisibleChanged += new ControlVisibleChangedDelegate(TextButtonVisibleChangedHandler);
			((quavono.IClicker)_TextButton).Clicker.Cycle.LeftMouseDown += new quavono.LeftMouseDownDelegate(TextButtonLeftMouseDownHandler);
		}
		public override void Detach(Form aForm)
		{
			_TextButton.EnabledChanged -= new ControlEnabledChangedDelegate(TextButtonEnabledChangedHandler);
			_TextButton.VisibleChanged -= new ControlVisibleChangedDelegate(TextButtonVisibleChangedHandler);
			((quavono.IClicker)_TextButton).Clicker.Cycle.LeftMouseDown -= new quavono.LeftMouseDownDelegate(TextButtonLeftMouseDownHandler);
		}
	}
	#endregion
}
