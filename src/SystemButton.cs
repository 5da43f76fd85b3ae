/*
 * Push button with a centred text label that tracks a default flag and raises Click and
 * DefaultChanged. The constructor wires a focuser whose controller is a
 * SystemButtonFocusController. It also hooks the base clicker's click cycle, so a click first runs
 * the OnClick override and then raises Click. The text layout is cached in _TextMetric and
 * measured again when the text, the font or the size changes. It starts as a NullTextMetric until
 * one of these happens. CancelButton and OKButton set the owning dialog's result when they are
 * clicked on a Dialog form.
 */
using System.Drawing;

namespace quavono
{
	public class SystemButton : Control, IFocuser, ITextMetric
	{
		private AnchorLink _AnchorLink;

		private bool _Default;
		private Focuser _Focuser;

		private string _Text;
		private Font _Font;
		private StandardTextAlignment _TextAlignment;

		private TextMetric _TextMetric;
		
		private SystemButtonClickDelegate _ClickDelegate;
		private SystemButtonDefaultChangedDelegate _DefaultChangedDelegate;

		public SystemButton()
		{
			_AnchorLink = new AnchorLink(this);
			
			_Focuser = new ControlFocuser(this);
			_Focuser.FocusController = new SystemButtonFocusController(this);

			_Font = TackleBox.Fonts.Font;
			_Text = string.Empty;
			_TextAlignment = new StandardTextAlignment();
			_TextAlignment.Horizontal.Center = true;
			_TextAlignment.Vertical.Center = true;

			Colorizer.Colors = new XPThemeSystemButtonColors();
			
			Bounds.Width = TackleBox.Sizes.SystemButtonWidth;
			Bounds.Height = TackleBox.Sizes.SystemButtonHeight;
			
			Clicker.Cycle.Click += new ClickDelegate(ClickerClickHandler);

			AutoRefresh = true;
			
			_TextMetric = new NullTextMetric();
		}
		
		protected override void SizeChanged(Size aNewSize, Size aOldSize, Size aDelta)
		{
			_TextMetric = TextRuler.MeasureAndPosition(_Text, _Font, Bounds.Size, _TextAlignment);
		}
		
		private void ClickerClickHandler(Control aControl)
		{
			// OnClick runs before the Click event, so a dialog result set by OKButton or
			// CancelButton is already in place when subscribers run.
			OnClick();
			TriggerClick();
		}

		public override void Copy(Control aSource)
		{
			base.Copy (aSource);
			
			SystemButton source = (SystemButton)aSource;
			// The default flag, the text, the font and the alignment are copied here, the layout is
			// measured again, and the base class copies the rest.
			_Default = source._Default;
			_Text = source._Text;
			_Font = source._Font;
			_TextAlignment = source._TextAlignment;
			// The layout is measured with this button's own Bounds.Size as it stands after
			// base.Copy, not with the source's size.
			_TextMetric = TextRuler.MeasureAndPosition(_Text, _Font, Bounds.Size, _TextAlignment);
		}
		
		protected virtual void OnClick()
		{
		}
		
		public override void MouseDown()
		{
			// A press makes the button default, but DefaultChanged fires here only on a change
			// from false to true. The Default setter, by contrast, fires on every assignment.
			if (!_Default)
			{
				_Default = true;
				TriggerDefaultChanged();
			}
			Refresh();
		}
		
		public override void MouseMove()
		{
			// While the left button is held, each move repaints the button.
			if (Mouse.LeftButtonDown)
			{
				Refresh();
			}
		}

		public override void MouseUp()
		{
			Refresh();
		}
		
		public Shifter Shifter
		{
			get
			{
				return _AnchorLink.Shifter;
			}
		}

		public SystemButtonColors Colors
		{
			get
			{
				return (SystemButtonColors)Colorizer.Colors;
			}
			set
			{
				Colorizer.Colors = value;
			}
		}
		
		public bool Default
		{
			get
			{
				return _Default;
			}
			set
			{
				// The setter raises DefaultChanged and Changed even when the new value equals the
				// old one.
				_Default = value;
				PropertyRefresher.Refresh();
				TriggerDefaultChanged();
				TriggerChanged();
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
				return _Font;
			}
			set
			{
				_Font = value;
				_TextMetric = TextRuler.MeasureAndPosition(_Text, _Font, Bounds.Size, _TextAlignment);
				PropertyRefresher.Refresh();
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
				_TextMetric = TextRuler.MeasureAndPosition(_Text, _Font, Bounds.Size, _TextAlignment);
				PropertyRefresher.Refresh();
				TriggerChanged();
			}
		}

		public void TriggerClick()
		{
			if (_ClickDelegate != null)
			{
				_ClickDelegate(this);
			}
		}

		public event SystemButtonClickDelegate Click
		{
			add
			{
				_ClickDelegate = (SystemButtonClickDelegate)Delegator.Add(_ClickDelegate, value);
			}
			remove
			{
				_ClickDelegate = (SystemButtonClickDelegate)Delegator.Remove(_ClickDelegate, value);
			}
		}
		
		protected void TriggerDefaultChanged()
		{
			if (_DefaultChangedDelegate != null)
			{
				_DefaultChangedDelegate(this);
			}
		}

		public event SystemButtonDefaultChangedDelegate DefaultChanged
		{
			add
			{
				_DefaultChangedDelegate = (SystemButtonDefaultChangedDelegate)Delegator.Add(_DefaultChangedDelegate, value);
			}
			remove
			{
				_DefaultChangedDelegate = (SystemButtonDefaultChangedDelegate)Delegator.Remove(_DefaultChangedDelegate, value);
			}
		}
		
		Focuser IFocuser.Focuser
		{
			get
			{
				return _Focuser;
			}
		}

		TextMetric ITextMetric.TextMetric
		{ 
			get
			{
				return _TextMetric;
			}
		}
	}
	
	public class CancelButton : SystemButton
	{
		public CancelButton()
		{
			Text = "Cancel";
		}
		
		protected override void OnClick()
		{
			// Outside a Dialog the click sets nothing.
			if (Form is Dialog)
			{
				((Dialog)Form).DialogResult = System.Windows.Forms.DialogResult.Cancel;
			}
		}
	}
	
	public class OKButton : SystemButton
	{
		public OKButton()
		{
			Text = "OK";
		}

		protected override void OnClick()
		{
			if (Form is Dialog)
			{
				((Dialog)Form).DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}
	}
}
