/*
 * A text label control. Its text, font, margins, alignment, wrap and auto-size settings live in a
 * Texter, and the properties here forward to it. A child TextControl draws the text. A
 * LabelController, created last, listens to the Texter and to the label's bounds so it can size
 * that child. Anchoring behaviour comes from an AnchorLink.
 */
namespace quavono
{
	public class Label : Control, IChildren, ITextControl, ITexter
	{
		private AnchorLink _AnchorLink;
		private TextControl _TextControl;
		private Texter _Texter;
		private Children _Children;
		private LabelController _Controller;
			
		/// <summary>
		/// The order matters. The Texter is set up first, before the controller exists, so these
		/// settings trigger no calibration. The TextControl must exist before LabelController reads
		/// it through ITextControl.
		/// </summary>
		public Label() : base()
		{
			_AnchorLink = new AnchorLink(this);
			_Children = new Children(this);
			_Texter = new Texter();			
			// New labels are left-center aligned, auto-sized, and given the standard label margin
			// on all four sides.
			_Texter.TextAlignment = JustifyTextAlignments.LeftCenter;
			_Texter.AutoSize.On();
			_Texter.Margins.Left = TackleBox.Sizes.LabelMargin;
			_Texter.Margins.Right = TackleBox.Sizes.LabelMargin;
			_Texter.Margins.Top = TackleBox.Sizes.LabelMargin;
			_Texter.Margins.Bottom = TackleBox.Sizes.LabelMargin;
			_TextControl = new TextControl(_Texter);
			_TextControl.Parent = this;
			_Controller = new LabelController(this);
			// The Colors getter casts to LabelColors, so the colorizer must hold a LabelColors
			// object.
			Colorizer.Colors = new XPThemeLabelColors();			
			AutoRefresh = true;
		}

		public override void Copy(Control aSource)
		{
			base.Copy (aSource);
			Label source = (Label) aSource;
		}
		
		public LabelController Controller
		{
			get
			{
				return _Controller;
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
		
		public LabelColors Colors
		{
			get
			{
				return (LabelColors) Colorizer.Colors;
			}
			set
			{
				Colorizer.Colors = value;
			}
		}
		
		public System.Drawing.Font Font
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

		public bool HasMargins
		{
			get
			{
				return _Texter.HasMargins;
			}
		}
		
		public int LineCount
		{
			get
			{
				return _Texter.LineCount;
			}
			set
			{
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

		public Shifter Shifter
		{
			get
			{
				return _AnchorLink.Shifter;
			}
		}
		
		public Stretcher Stretcher
		{
			get
			{
				return _AnchorLink.Stretcher;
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

		public JustifyTextAlignment TextAlignment
		{
			get
			{
				// The Texter stores a broader alignment type, so this cast relies on only
				// JustifyTextAlignment values being set through this property.
				return (JustifyTextAlignment) _Texter.TextAlignment;
			}
			set
			{
				_Texter.TextAlignment = value;
			}
		}

		public TextMetric TextMetric
		{
			get
			{
				return _TextControl.TextMetric;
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

		#region IChildren Members

		/// <summary>
		/// The explicit interface members expose the internal parts, so LabelController and other
		/// framework code can reach them without public properties.
		/// </summary>
		Children IChildren.Children
		{
			get
			{
				return _Children;
			}
		}

		#endregion
		
		#region ITextControl Members
		
		TextControl ITextControl.TextControl
		{
			get
			{
				return _TextControl;
			}
		}

		#endregion
		
		#region ITexter Members

		Texter ITexter.Texter
		{
			get
			{
				return _Texter;
			}
		}

		#endregion
	}
}
