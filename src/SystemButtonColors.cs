/*
 * Stores the twelve colors used to paint a system button: fill, four bevel shades, default and
 * pressed borders, focus dots, text, disabled text and its shadow. Each property setter stores its
 * color and calls TriggerChanged, while InternalCopy copies every field directly from another
 * instance. SystemButtonPainter reads these through SystemButtonBrushes and SystemButtonPens, and
 * three subclasses assign fixed theme colors in their constructors.
 */
using System.Drawing;

namespace quavono
{
	public class SystemButtonColors : ControlColors
	{
		/// <summary>
		/// Painted over the whole control before any border or text.
		/// </summary>
		private Color _Fill;
		/// <summary>
		/// The four bevel colors draw two rings. The outer left/top and right/bottom pair goes on
		/// the given rectangle, and the inner pair goes one pixel inside it.
		/// </summary>
		private Color _LeftTopOuterBevel;
		private Color _LeftTopInnerBevel;
		private Color _RightBottomInnerBevel;
		private Color _RightBottomOuterBevel;
		/// <summary>
		/// Drawn as a one-pixel ring around the bevel when the button is focused or default and its
		/// parent is enabled.
		/// </summary>
		private Color _DefaultBorder;
		/// <summary>
		/// Used in place of the bevels while the button is pressed: outer on the border rectangle,
		/// inner one pixel inside.
		/// </summary>
		private Color _DownOuterBorder;
		private Color _DownInnerBorder;
		private Color _Focus;
		private Color _Text;
		private Color _DisabledText;
		/// <summary>
		/// Drawn one pixel right and down from the disabled text, beneath it.
		/// </summary>
		private Color _DisabledTextShadow;

		/// <summary>
		/// Leaves all twelve fields at default(Color), which is Color.Empty, until setters or
		/// InternalCopy assign them.
		/// </summary>
		public SystemButtonColors()
		{
		}
		
		protected override
		  void InternalCopy(ControlColors aControlColors)
		{
			// Throws InvalidCastException for a source of another ControlColors type. Fields are
			// assigned directly, so this method itself raises no TriggerChanged, and since Color
			// is a struct each value is copied.
			SystemButtonColors controlColors = (SystemButtonColors) aControlColors;
			
			_Fill                  = controlColors._Fill;
			_LeftTopOuterBevel     = controlColors._LeftTopOuterBevel;
			_LeftTopInnerBevel     = controlColors._LeftTopInnerBevel;
			_RightBottomInnerBevel = controlColors._RightBottomInnerBevel;
			_RightBottomOuterBevel = controlColors._RightBottomOuterBevel;
			_DefaultBorder         = controlColors._DefaultBorder;
			_DownOuterBorder       = controlColors._DownOuterBorder;
			_DownInnerBorder       = controlColors._DownInnerBorder;
			_Focus                 = controlColors._Focus;
			_Text                  = controlColors._Text;
			_DisabledText          = controlColors._DisabledText;
			_DisabledTextShadow    = controlColors._DisabledTextShadow;
		}
		
		public Color Fill
		{
			get { return _Fill; }
			set
			{
				_Fill = value;
				TriggerChanged();
			}
		}

		public Color LeftTopOuterBevel
		{
			get { return _LeftTopOuterBevel; }
			set
			{
				_LeftTopOuterBevel = value;
				TriggerChanged();
			}
		}

		public Color LeftTopInnerBevel
		{
			get { return _LeftTopInnerBevel; }
			set
			{
				_LeftTopInnerBevel = value;
				TriggerChanged();
			}
		}

		public Color RightBottomInnerBevel
		{
			get { return _RightBottomInnerBevel; }
			set
			{
				_RightBottomInnerBevel = value;
				TriggerChanged();
			}
		}

		public Color RightBottomOuterBevel
		{
			get { return _RightBottomOuterBevel; }
			set
			{
				_RightBottomOuterBevel = value;
				TriggerChanged();
			}
		}

		public Color DefaultBorder
		{
			get { return _DefaultBorder; }
			set
			{
				_DefaultBorder = value;
				TriggerChanged();
			}
		}

		public Color DownOuterBorder
		{
			get { return _DownOuterBorder; }
			set
			{
				_DownOuterBorder = value;
				TriggerChanged();
			}
		}

		public Color DownInnerBorder
		{
			get { return _DownInnerBorder; }
			set
			{
				_DownInnerBorder = value;
				TriggerChanged();
			}
		}

		public Color Focus
		{
			get { return _Focus; }
			set
			{
				_Focus = value;
				TriggerChanged();
			}
		}

		public Color Text
		{
			get { return _Text; }
			set
			{
				_Text = value;
				TriggerChanged();
			}
		}

		public Color DisabledText
		{
			get { return _DisabledText; }
			set
			{
				_DisabledText = value;
				TriggerChanged();
			}
		}

		public Color DisabledTextShadow
		{
			get { return _DisabledTextShadow; }
			set
			{
				_DisabledTextShadow = value;
				TriggerChanged();
			}
		}
	}

	/// <summary>
	/// Blue and Homestead use identical values for all twelve colors.
	/// </summary>
	public class BlueXPThemeSystemButtonColors : SystemButtonColors
	{
		public BlueXPThemeSystemButtonColors()
		{
			Fill                  = Color.FromArgb(236, 233, 216);
			LeftTopOuterBevel     = Color.White;
			LeftTopInnerBevel     = Color.FromArgb(241, 239, 226);
			RightBottomInnerBevel = Color.FromArgb(172, 168, 153);
			RightBottomOuterBevel = Color.FromArgb(113, 111, 100);
			DefaultBorder         = Color.Black;
			DownOuterBorder       = Color.Black;
			DownInnerBorder       = Color.FromArgb(172, 168, 153);
			Focus                 = Color.Black;
			Text                  = Color.Black;
			DisabledText          = Color.FromArgb(172, 168, 153);
			DisabledTextShadow    = Color.White;
		}
	}

	public class HomesteadXPThemeSystemButtonColors : SystemButtonColors
	{
		public HomesteadXPThemeSystemButtonColors()
		{
			Fill                  = Color.FromArgb(236, 233, 216);
			LeftTopOuterBevel     = Color.White;
			LeftTopInnerBevel     = Color.FromArgb(241, 239, 226);
			RightBottomInnerBevel = Color.FromArgb(172, 168, 153);
			RightBottomOuterBevel = Color.FromArgb(113, 111, 100);
			DefaultBorder         = Color.Black;
			DownOuterBorder       = Color.Black;
			DownInnerBorder       = Color.FromArgb(172, 168, 153);
			Focus                 = Color.Black;
			Text                  = Color.Black;
			DisabledText          = Color.FromArgb(172, 168, 153);
			DisabledTextShadow    = Color.White;
		}
	}
	
	/// <summary>
	/// Differs from the other two themes in fill, the right/bottom bevels, the pressed inner border
	/// and disabled text.
	/// </summary>
	public class MetallicXPThemeSystemButtonColors : SystemButtonColors
	{
		public MetallicXPThemeSystemButtonColors()
		{
			Fill                  = Color.FromArgb(224, 223, 227);
			LeftTopOuterBevel     = Color.White;
			LeftTopInnerBevel     = Color.FromArgb(241, 239, 226);
			RightBottomInnerBevel = Color.FromArgb(113, 111, 100);
			RightBottomOuterBevel = Color.FromArgb(157, 157, 161);
			DefaultBorder         = Color.Black;
			DownOuterBorder       = Color.Black;
			DownInnerBorder       = Color.FromArgb(157, 157, 161);
			Focus                 = Color.Black;
			Text                  = Color.Black;
			DisabledText          = Color.FromArgb(157, 157, 161);
			DisabledTextShadow    = Color.White;
		}
	}
}
