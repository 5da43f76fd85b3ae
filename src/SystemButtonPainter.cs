/*
 * Paints a SystemButton in three calls. Prepare caches the control, its colors, pen and brush
 * wrappers, the fill and border rectangles and the text positions. Paint draws fill, then a
 * pressed or normal border, the focus rectangle and the text, and Cleanup drops the object
 * references. The Is* properties read the live control on every call, so they and the Paint
 * helpers need Prepare to have run first.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace quavono
{
	public class SystemButtonPainter : quavono.Painter
	{
		private SystemButton        _SystemButton;
		private SystemButtonColors  _Colors;
		private SystemButtonBrushes _Brushes;
		private SystemButtonPens    _Pens;
		private Rectangle           _FillRectangle;
		private Rectangle           _BorderRectangle;
		/// <summary>
		/// The border rectangle shrunk by one pixel on each side; used for the bevel when an outer
		/// ring is drawn and for the pressed inner border.
		/// </summary>
		private Rectangle           _InnerBorderRectangle;
		private Point               _TextLocation;
		private Point               _DownTextLocation;
		private Point               _DisabledTextShadowLocation;
		private Point               _TranslateTransform;
		private string              _Text;
		private Font                _Font;
		
		protected void PaintFill(Graphics aGraphics)
		{
			aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
		}

		protected void PaintBorder(Graphics aGraphics)
		{
			// A focused or default button gives up its outer pixel to the dark ring, so the bevel
			// moves inward. When the parent is disabled the ring is skipped but the bevel stays
			// inset, leaving the fill showing in that pixel.
			if (IsFocused || IsDefault)
			{
				if (IsEnabled)
				{
					aGraphics.DrawRectangle(_Pens.DefaultBorder, _BorderRectangle);
				}
				
				Paint3DBorder(aGraphics, _InnerBorderRectangle);
			}
			else
			{
				Paint3DBorder(aGraphics, _BorderRectangle);
			}
		}

		protected void PaintDownBorder(Graphics aGraphics)
		{
			aGraphics.DrawRectangle(_Pens.DownOuterBorder, _BorderRectangle);
			aGraphics.DrawRectangle(_Pens.DownInnerBorder, _InnerBorderRectangle);
		}

		/// <summary>
		/// aRectangle is a struct passed by value, so the Inflate below only affects this call's
		/// copy; for example (0,0,74,22) draws the outer ring there and the inner ring at
		/// (1,1,72,20).
		/// </summary>
		protected void Paint3DBorder(Graphics aGraphics, Rectangle aRectangle)
		{
			Bounds bounds;
			
			bounds = new Bounds(aRectangle);
			aGraphics.DrawLine(_Pens.LeftTopOuterBevel,     bounds.BottomLeft, bounds.TopLeft);
			aGraphics.DrawLine(_Pens.LeftTopOuterBevel,     bounds.TopLeft,    bounds.TopRight);
			aGraphics.DrawLine(_Pens.RightBottomOuterBevel, bounds.TopRight,   bounds.BottomRight);
			aGraphics.DrawLine(_Pens.RightBottomOuterBevel, bounds.BottomRight,bounds.BottomLeft);
			
			aRectangle.Inflate(-1, -1);
			
			bounds = new Bounds(aRectangle);
			aGraphics.DrawLine(_Pens.LeftTopInnerBevel,     bounds.BottomLeft, bounds.TopLeft);
			aGraphics.DrawLine(_Pens.LeftTopInnerBevel,     bounds.TopLeft,    bounds.TopRight);
			aGraphics.DrawLine(_Pens.RightBottomInnerBevel, bounds.TopRight,   bounds.BottomRight);
			aGraphics.DrawLine(_Pens.RightBottomInnerBevel, bounds.BottomRight,bounds.BottomLeft);
		}
		
		protected void PaintFocusRectangle(Graphics aGraphics)
		{
			if (IsFocused)
			{
				Rectangle focusRectangle;
				
				// Worked example for a 75 by 23 fill: Inflate(-3,-3) gives (3,3,69,17), Offset
				// gives (4,4,69,17) and the width and height cuts give (4,4,66,14).
				focusRectangle = _FillRectangle;
				focusRectangle.Inflate(-3, -3);
				focusRectangle.Offset(1,1);
				focusRectangle.Width -= 3;
				focusRectangle.Height -= 3;
				
				aGraphics.DrawRectangle(_Pens.Focus, focusRectangle);
			}
		}

		protected void PaintText(Graphics aGraphics)
		{
			Brush textBrush;
			Point textLocation;
			
			textBrush    = null;
			textLocation = Point.Empty;
			
			// Pressed takes priority over enabled state; since IsEnabled and IsDisabled are
			// opposites, one of the three branches always picks a brush.
			if (IsDown)
			{
				textBrush    = _Brushes.Text;
				textLocation = _DownTextLocation;
			}
			else
			if (IsEnabled)
			{
				textBrush    = _Brushes.Text;
				textLocation = _TextLocation;
			}
			else
			if (IsDisabled)
			{
				textBrush    = _Brushes.DisabledText;
				textLocation = _TextLocation;
			}

			if (textBrush != null)
			{
				GraphicsState graphicsState;
				
				// Saving and restoring in finally keeps the translate from leaking into later
				// painting even if DrawString throws.
				graphicsState = aGraphics.Save();
				try
				{
					aGraphics.TranslateTransform(-_TranslateTransform.X, -_TranslateTransform.Y);
					
					if (IsDisabled)
					{
						// The shadow goes first so the disabled text lands on top of it, offset
						// one pixel right and down.
						aGraphics.DrawString(_Text, _Font, _Brushes.DisabledTextShadow, _DisabledTextShadowLocation.X, _DisabledTextShadowLocation.Y);
					}
					
					aGraphics.DrawString(_Text, _Font, textBrush, textLocation.X, textLocation.Y);
				}
				finally
				{
					aGraphics.Restore(graphicsState);
				}
			}
		}
		
		public override void Prepare(Graphics aGraphics, Control aControl)
		{
			TextMetric textMetric;
			
			_SystemButton = (SystemButton) aControl;
			_Colors       = _SystemButton.Colors;
			_Brushes      = new SystemButtonBrushes(_Colors);
			_Pens         = new SystemButtonPens(_Colors);

			_FillRectangle           = _SystemButton.Bounds.AsZeroBasisRectangle;
			_BorderRectangle         = _SystemButton.Bounds.AsZeroBasisDrawRectangle;
			_InnerBorderRectangle    = _BorderRectangle;
			_InnerBorderRectangle.Inflate(-1, -1);
			
			// With a text location of (10,4), pressed text is drawn at (11,6) and the disabled
			// shadow at (11,5).
			textMetric                  = ((ITextMetric) _SystemButton).TextMetric;
			_TextLocation               = textMetric.Location;
			_TranslateTransform         = textMetric.TranslateTransform;
			
			_DownTextLocation           = _TextLocation;
			_DownTextLocation.Offset(1,2);
			
			_DisabledTextShadowLocation = _TextLocation;
			_DisabledTextShadowLocation.Offset(1,1);
			
			_Text                       = SystemButton.Text;
			_Font                       = _SystemButton.Font;
		}
		
		public override void Paint(Graphics aGraphics, Control aControl)
		{
			// Fill is drawn first so every later border, focus line and text sits on top of it.
			PaintFill(aGraphics);
			if (IsDown)
			{
				PaintDownBorder(aGraphics);
			}
			else
			{
				PaintBorder(aGraphics);
			}
			PaintFocusRectangle(aGraphics);
			PaintText(aGraphics);
		}
		
		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			// Rectangles, points and text stay set, but the Is* properties throw
			// NullReferenceException until the next Prepare.
			_SystemButton = null;
			_Colors       = null;
			_Brushes      = null;
			_Pens         = null;
			_Font         = null;
		}
		
		public bool IsEnabled
		{
			get { return _SystemButton.ParentEnabled; }
		}
		
		public bool IsDisabled
		{
			get { return !_SystemButton.ParentEnabled; }
		}
		
		public bool IsHot
		{
			get { return _SystemButton.IsHot; }
		}
		
		public bool IsDown
		{
			// Pressed only while the pointer is hot, the left button is held and the last
			// mouse-move point lies inside the scrolled bounds, so dragging off the button shows
			// it raised on the next paint.
			get { return _SystemButton.IsHot && _SystemButton.Mouse.LeftButtonDown && _SystemButton.CalculatedBounds.Scrolled.Contains(_SystemButton.MouseMovePoint); }
		}
		
		public bool IsFocused
		{
			get { return _SystemButton.Focuser.Focused; }
		}
		
		public bool IsDefault
		{
			get { return _SystemButton.Default; }
		}
		
		public SystemButton SystemButton
		{
			get { return _SystemButton; }
		}
		
		public SystemButtonColors Colors
		{
			get { return _Colors; }
		}

		public SystemButtonBrushes PainterBrushes
		{
			get { return _Brushes; }
		}

		public SystemButtonPens PainterPens
		{
			get { return _Pens; }
		}

		public Rectangle FillRectangle
		{
			get { return _FillRectangle; }
		}
		
		public Rectangle BorderRectangle
		{
			get { return _BorderRectangle; }
		}
		
		public Rectangle InnerBorderRectangle
		{
			get { return _InnerBorderRectangle; }
		}
		
		public Point TextRectangle
		{
			get { return _TextLocation; }
		}
		
		public Point DownTextLocation
		{
			get  { return _DownTextLocation; }
		}
		
		public Point DisabledTextShadowLocation
		{
			get { return _DisabledTextShadowLocation; }
		}
		
		public Font Font
		{
			get { return _Font; }
		}
		
		public string Text
		{
			get { return _Text; }
		}
	}
}
