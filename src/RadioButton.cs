/*
 * Draws a radio button as a circle area plus an optional text label, and keeps the control's size
 * in step with both. Whenever the text, font or either bounds object changes, Calibrate unions the
 * circle and text rectangles, each widened by a margin, and sets the control size from the result.
 * A click checks an unchecked button but never unchecks it, so turning a button off is left to
 * code that sets Checked, such as a grouping ring. Checked and Focused changes are announced
 * through events kept in delegate fields.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class RadioButton : Control, ITextMetric
	{
		private AnchorLink _AnchorLink;
		
		private Font _Font;
		private string _Text;
		private TextMetric _TextMetric;
		
		private bool _Checked;
		private Bounds _CircleBounds;
		private Bounds _TextBounds;
		private bool _Focused;
		
		/// <summary>
		/// Set while Calibrate runs, so bounds Changed events raised meanwhile do not call
		/// Calibrate again.
		/// </summary>
		private bool _SettingBounds;
		
		private object _Data;
		
		private RadioButtonCheckedChangedDelegate _CheckedChangedDelegate;
		private RadioButtonFocusedChangedDelegate _FocusedChangedDelegate;
		
		public RadioButton()
		{
			_AnchorLink = new AnchorLink(this);
			
			_Font = TackleBox.Fonts.Font;
			_Text = string.Empty;
			// The empty text is measured so a metric exists before any Text is set, as Calibrate
			// and the ITextMetric getter read it.
			_TextMetric = TextRuler.Measure(_Text, _Font);
			
			_CircleBounds = new Bounds();
			 //Set Location
			_CircleBounds.Location = new Point(TackleBox.Sizes.RadioButtonMargin, TackleBox.Sizes.RadioButtonMargin);
			 //Set Size
			_CircleBounds.Size = new Size(TackleBox.Sizes.RadioButtonCircleWidth, TackleBox.Sizes.RadioButtonCircleHeight);
			
			_CircleBounds.Changed += new BoundsChangedDelegate(this.CircleBoundsChangedHandler);
			
			_TextBounds = new Bounds();
			_TextBounds.Location = new Point(TackleBox.Sizes.RadioButtonTextLeft, TackleBox.Sizes.RadioButtonTextTop);
			
			_TextBounds.Changed += new BoundsChangedDelegate(this.TextBoundsChangedHandler);
			
			this.Colorizer.Colors = new XPThemeRadioButtonColors();
			
			this.Clicker.Cycle.Click += new ClickDelegate(this.ClickerClickHandler);
			
			// Sizes the control from the circle alone, since the text is still empty.
			Calibrate();
			AutoRefresh = true;
		}
		
		//Bounds
		private void TextBoundsChangedHandler(Bounds aBounds)
		{
			if (!_SettingBounds)
			{
				Calibrate();
			}
		}
		private void CircleBoundsChangedHandler(Bounds aBounds)
		{
			if (!_SettingBounds)
			{
				Calibrate();
			}
		}
		private void Calibrate()
		{
			_SettingBounds = true;
			try
			{
				Rectangle textRectangle = Rectangle.Empty;
				// With empty text the union below also takes in the origin, since Rectangle.Empty
				// sits at 0,0; e.g. margin 2 and circle width 13 give a union from X 0 to 17, so
				// no margin is added below.
				if (_Text != string.Empty)
				{
					textRectangle = _TextBounds.AsRectangle;
					
					textRectangle.Width += TackleBox.Sizes.RadioButtonMargin;
					textRectangle.Height += TackleBox.Sizes.RadioButtonMargin;
					
					TextRuler.Align(_TextBounds.Size, _TextMetric, StandardTextAlignments.LeftCenter);
					
					// After the alignment call the metric's location is relative to the text
					// bounds; adding the text origin puts it in control coordinates.
					int x = _TextMetric.Location.X + textRectangle.Location.X;
					int y = _TextMetric.Location.Y + textRectangle.Location.Y;
					_TextMetric.Location = new Point(x,y);
				}
				
				Rectangle circleRectangle = _CircleBounds.AsRectangle;
				
				circleRectangle.Height += TackleBox.Sizes.RadioButtonMargin;
				circleRectangle.Width += TackleBox.Sizes.RadioButtonMargin;
				
				Rectangle totalBounds = Rectangle.Union(circleRectangle, textRectangle);
				
				// The control's size counts from its own left edge, so adding X makes the width
				// reach the union's right edge; e.g. X 2 and union width 30 give 32.
				if (totalBounds.X > 0)
				{
					totalBounds.Width += totalBounds.X; //to account for margin
				}
				if (totalBounds.Y > 0)
				{
					totalBounds.Height += totalBounds.Y; //to account for margin
				}
				
				Bounds.Size = totalBounds.Size;
			}
			finally
			{
				_SettingBounds = false;
			}
		}
		//Handlers
		private void ClickerClickHandler(Control aControl)
		{
			// Only an unchecked button reacts, so clicking a checked one raises no events.
			if (!_Checked)
			{
				_Checked = true;
				Refresh();
				TriggerCheckedChanged();
				TriggerChanged();
			}
		}
				
		//Control
		override public void Copy(Control aSource)
		{
			base.Copy(aSource);
			// The cast assumes the source is a RadioButton; any other control type throws
			// InvalidCastException.
			RadioButton source = (RadioButton)aSource;
			
			_Checked = source._Checked;
			_Data = source._Data;
			_CircleBounds.Copy(source._CircleBounds);
		}
		
		//Input
		public override void MouseDown()
		{
			Refresh();
		}
		public override void MouseMove()
		{
			if (Mouse.LeftButtonDown)
			{
				Refresh();
			}
		}
		public override void MouseUp()
		{
			Refresh();
		}
		
		#region Properties
		public bool Checked
		{
			get
			{
				return _Checked;
			}
			set
			{
				// Unlike the click path, the setter raises CheckedChanged even when the value is
				// unchanged.
				_Checked = value;
				PropertyRefresher.Refresh();
				TriggerCheckedChanged();
				TriggerChanged();
			}
		}
		public Bounds CircleBounds
		{
			get
			{
				return _CircleBounds;
			}
		}
		public RadioButtonColors Colors
		{
			get
			{
				return (RadioButtonColors)Colorizer.Colors;
			}
			set
			{
				Colorizer.Colors = value;
			}
		}
		public object Data
		{
			get
			{
				return _Data;
			}
			set
			{
				_Data = value;
			}
		}
		public bool Focused
		{
			get
			{
				return _Focused;
			}
			set
			{
				// The old value goes to FocusedChanged listeners so they can tell a real change
				// from a repeated assignment.
				bool oldValue = _Focused;
				_Focused = value;
				PropertyRefresher.Refresh();
				TriggerFocusedChanged(_Focused, oldValue);
				TriggerChanged();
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
				// The metric and text bounds must be refreshed before Calibrate, which reads both.
				_TextMetric = TextRuler.Measure(_Text, _Font);
				_TextBounds.Size = _TextMetric.Size;
				Calibrate();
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
				return _Text;
			}
			set
			{
				_Text = value;
				_TextMetric = TextRuler.Measure(_Text, _Font);
				_TextBounds.Size = _TextMetric.Size;
				Calibrate();
				TriggerChanged();
			}
		}
		public Bounds TextBounds
		{
			get
			{
				return _TextBounds;
			}
		}
		#endregion
		/// <summary>
		/// With no CheckedChanged subscribers the trigger does nothing.
		/// </summary>
		protected void TriggerCheckedChanged()
		{
			if (_CheckedChangedDelegate != null)
			{
				_CheckedChangedDelegate(this);
			}
		}
		public event RadioButtonCheckedChangedDelegate CheckedChanged
		{
			add
			{
				_CheckedChangedDelegate = (RadioButtonCheckedChangedDelegate)Delegator.Add(_CheckedChangedDelegate, value);
			}
			remove
			{
				_CheckedChangedDelegate = (RadioButtonCheckedChangedDelegate)Delegator.Remove(_CheckedChangedDelegate, value);
			}
		}
		protected void TriggerFocusedChanged(bool aNewFocused, bool aOldFocused)
		{
			if (_FocusedChangedDelegate != null)
			{
				_FocusedChangedDelegate(this, aNewFocused, aOldFocused);
			}
		}
		public event RadioButtonFocusedChangedDelegate FocusedChanged
		{
			add
			{
				_FocusedChangedDelegate = (RadioButtonFocusedChangedDelegate)Delegator.Add(_FocusedChangedDelegate, value);
			}
			remove
			{
				_FocusedChangedDelegate = (RadioButtonFocusedChangedDelegate)Delegator.Remove(_FocusedChangedDelegate, value);
			}
		}

		#region ITextMetric members

		TextMetric ITextMetric.TextMetric
		{
			get { return _TextMetric; }
		}
		#endregion
	}
}
