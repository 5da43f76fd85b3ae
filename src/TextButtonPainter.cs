/*
 * Paints a text button in one pass that Prepare opens and Cleanup closes. Prepare caches the
 * button, its colors and font, freshly built brushes and pens, and the rectangles and text
 * positions. Paint draws fill, border, focus rectangle and text in that order, so text lands on
 * top. Fill, border and text each pick one visual state through the same priority chain: locked,
 * selected, down, hot, enabled, disabled. A state wins only if its Show flag is also set. The Is
 * properties read the live button, so they work only between Prepare and Cleanup.
 */
namespace quavono
{
	using System;
	using System.Drawing;
	
	public class TextButtonPainter : Painter
	{
		/// <summary>
		/// Set by Prepare and cleared by Cleanup. Every Is property dereferences it, so reading
		/// them outside that window throws NullReferenceException.
		/// </summary>
		private TextButton _TextButton;
		private TextButtonColors _Colors;
		private TextButtonBrushes _Brushes;
		private TextButtonPens _Pens;
		private string _Text;
		private Font _Font;
		private Rectangle _FillRectangle;
		private Rectangle _BorderRectangle;
		private Point _TextLocation;
		/// <summary>
		/// Offset taken from the button's text metric. It is applied negated before the text is
		/// drawn.
		/// </summary>
		private Point _TranslateTransform;
		/// <summary>
		/// Text position shifted one pixel right and down. The selected and locked states reuse it.
		/// </summary>
		private Point _DownTextLocation;
		private Point _SelectedTextLocation;
		private Point _LockedTextLocation;
		/// <summary>
		/// Border rectangle shrunk by three pixels on each side.
		/// </summary>
		private Rectangle _FocusRectangle;

		//*******************
		//Protected Methods -
		//*******************

		protected void PaintFill(Graphics aGraphics)
		{
			// Checks run from locked down to disabled, and the first state whose flag is on wins.
			// For example, a locked button with ShowLockedFill off falls through to the selected,
			// down and hot checks.
			if(IsLocked && _Colors.ShowLockedFill)
			{
				// When ShowFill is on and the state color passes IsTranslucent, the normal fill is
				// laid down first and the state fill is drawn over it.
				if(_Colors.ShowFill && IsTranslucent(_Colors.LockedFill))
				{
					aGraphics.FillRectangle(_Brushes.Fill,_FillRectangle);
				}
				aGraphics.FillRectangle(_Brushes.LockedFill,_FillRectangle);
			}
			else if(IsSelected && _Colors.ShowSelectedFill)
			{
				if(_Colors.ShowFill && IsTranslucent(_Colors.SelectedFill))
				{
					aGraphics.FillRectangle(_Brushes.Fill,_FillRectangle);
				}
				aGraphics.FillRectangle(_Brushes.SelectedFill,_FillRectangle);
			}
			else if(IsDown && _Colors.ShowDownFill)
			{
				if(_Colors.ShowFill && IsTranslucent(_Colors.DownFill))
				{
					aGraphics.FillRectangle(_Brushes.Fill,_FillRectangle);
				}
				aGraphics.FillRectangle(_Brushes.DownFill,_FillRectangle);
			}
			else if(IsHot && _Colors.ShowHotFill)
			{
				if(_Colors.ShowFill && IsTranslucent(_Colors.HotFill))
				{
					aGraphics.FillRectangle(_Brushes.Fill,_FillRectangle);
				}
				aGraphics.FillRectangle(_Brushes.HotFill,_FillRectangle);
			}
			else if(IsEnabled && _Colors.ShowFill)
			{
				// Reached only when no higher state applied. An enabled button with ShowFill off
				// gets no fill at all, because the disabled branch needs IsDisabled, which is the
				// negation of IsEnabled.
				aGraphics.FillRectangle(_Brushes.Fill,_FillRectangle);
			}
			else if(IsDisabled && _Colors.ShowDisabledFill)
			{
				aGraphics.FillRectangle(_Brushes.DisabledFill,_FillRectangle);
			}
		}
		
		protected void PaintBorder(Graphics aGraphics)
		{
			// Uses the same priority order as PaintFill, but each branch draws a single outline
			// with a pen from _Pens and there is no underlay step.
			if(IsLocked && _Colors.ShowLockedBorder)
			{
				aGraphics.DrawRectangle(_Pens.LockedBorder,_BorderRectangle);
			}
			else if(IsSelected && _Colors.ShowSelectedBorder)
			{
				aGraphics.DrawRectangle(_Pens.SelectedBorder,_BorderRectangle);
			}
			else if(IsDown && _Colors.ShowDownBorder)
			{
				aGraphics.DrawRectangle(_Pens.DownBorder,_BorderRectangle);
			}
			else if(IsHot && _Colors.ShowHotBorder)
			{
				aGraphics.DrawRectangle(_Pens.HotBorder,_BorderRectangle);
			}
			else if(IsEnabled && _Colors.ShowBorder)
			{
				aGraphics.DrawRectangle(_Pens.Border,_BorderRectangle);
			}
			else if(IsDisabled && _Colors.ShowDisabledBorder)
			{
				aGraphics.DrawRectangle(_Pens.DisabledBorder,_BorderRectangle);
			}
		}

		protected void PaintText(Graphics aGraphics)
		{
			// The brush stays null when no state's Show flag matches, and then no text is drawn.
			Brush brush = null;
			Point location = Point.Empty;

			if(IsLocked && _Colors.ShowLockedText)
			{
				brush = _Brushes.LockedText;
				// Locked, selected and down text use the one-pixel-shifted location. Hot, normal
				// and disabled text use the plain location.
				location = _LockedTextLocation;
			}
			else if(IsSelected && _Colors.ShowSelectedText)
			{
				brush = _Brushes.SelectedText;
				location = _SelectedTextLocation;
			}
			else if(IsDown && _Colors.ShowDownText)
			{
				brush = _Brushes.DownText;
				location = _DownTextLocation;
			}
			else if(IsHot && _Colors.ShowHotText)
			{
				brush = _Brushes.HotText;
				location = _TextLocation;
			}
			else if(IsEnabled && _Colors.ShowText)
			{
				brush = _Brushes.Text;
				location = _TextLocation;
			}
			else if(IsDisabled && _Colors.ShowDisabledText)
			{
				brush = _Brushes.DisabledText;
				location = _TextLocation;
			}

			if(brush != null)
			{
				// Saving the graphics state and restoring it in finally keeps the text translation
				// out of anything drawn afterward, even if DrawString throws.
				System.Drawing.Drawing2D.GraphicsState state = aGraphics.Save();
				try
				{
					// Negating the stored offset moves the origin back. For an offset of (4, 2),
					// text is drawn shifted by (-4, -2) from its location.
					aGraphics.TranslateTransform(_TranslateTransform.X * -1,_TranslateTransform.Y * -1);
					aGraphics.DrawString(_Text,_Font,brush,location.X,location.Y);
				}
				finally
				{
					aGraphics.Restore(state);
				}
			}
		}

		protected void PaintFocusRectangle(Graphics aGraphics)
		{
			// Depends only on focus, not on any Show flag. It is drawn before the text, so the
			// text covers it.
			if(IsFocused)
			{
				aGraphics.DrawRectangle(_Pens.Focus,_FocusRectangle);
			}
		}

		//******************
		//Painter methods -
		//******************

		public override void Prepare(System.Drawing.Graphics aGraphics, Control aControl)
		{
			// Throws InvalidCastException for anything but a TextButton.
			_TextButton = (TextButton)aControl;

			_Colors = _TextButton.Colors;
			_Text = _TextButton.Text;
			_Font = _TextButton.Font;
			
			// Brushes and pens are rebuilt on every Prepare from the current colors, so color
			// changes take effect at the next paint.
			_Brushes = new TextButtonBrushes(_Colors);
			_Pens = new TextButtonPens(_Colors);

			_FillRectangle = _TextButton.Bounds.AsZeroBasisRectangle;
			_BorderRectangle = _TextButton.Bounds.AsZeroBasisDrawRectangle;

			_TextLocation = _TextButton.TextMetric.Location;
			_TranslateTransform = _TextButton.TextMetric.TranslateTransform;
			// Point is a struct, so Offset changes only this copy. For example, a text location of
			// (10, 5) gives down, selected and locked locations of (11, 6).
			_DownTextLocation = _TextLocation;
			_DownTextLocation.Offset(1,1);
			_SelectedTextLocation = _DownTextLocation;
			_LockedTextLocation = _DownTextLocation;
			_FocusRectangle = _BorderRectangle;
			// Inflating by -3 shrinks every side. A border rectangle of (0, 0, 79, 23) becomes (3,
			// 3, 73, 17).
			_FocusRectangle.Inflate(-3,-3);
		}
		
		public override void Paint(System.Drawing.Graphics aGraphics, Control aControl)
		{
			// Fill goes first so the border, focus rectangle and text all draw over it.
			PaintFill(aGraphics);
			PaintBorder(aGraphics);
			PaintFocusRectangle(aGraphics);
			PaintText(aGraphics);
		}
		
		public override void Cleanup(System.Drawing.Graphics aGraphics, Control aControl)
		{
			// Only the object references are cleared. The cached text, rectangles and points keep
			// their last values.
			_TextButton = null;
			
			_Colors = null;
			_Font = null;

			_Brushes = null;
			_Pens = null;
		}

		//******************
		//Public Properties -
		//******************
		
		public bool IsEnabled
		{
			get{return _TextButton.ParentEnabled;}
		}
		
		public bool IsDisabled
		{
			// Both IsEnabled and IsDisabled come from ParentEnabled, so exactly one of them is
			// true.
			get{return !_TextButton.ParentEnabled;}
		}
		
		public bool IsHot
		{
			get{return _TextButton.IsHot;}
		}
		
		public bool IsDown
		{
			// Down needs the button hot, the left button held, and the last mouse-move point
			// inside the scrolled calculated bounds. Dragging off the button while the button is
			// held clears it.
			get{return _TextButton.IsHot && _TextButton.Mouse.LeftButtonDown && _TextButton.CalculatedBounds.Scrolled.Contains(_TextButton.MouseMovePoint);}
		}
		
		public bool IsSelected
		{
			get{return _TextButton.Selected;}
		}

		public bool IsFocused
		{
			get{return _TextButton.Focuser.Focused;}		
		}

		public bool IsLocked
		{
			get{return _TextButton.Locked;}		
		}
		
		public TextButton TextButton
		{
			get{return _TextButton;}
		}
		
		public TextButtonColors Colors
		{
			get{return _Colors;}
		}
		
		public Font Font
		{
			get{return _Font;}
		}

		public string Text
		{
			get{return _Text;}
		}
		
		public TextButtonBrushes PainterBrushes
		{
			get{return _Brushes;}
		}
		
		public TextButtonPens PainterPens
		{
			get{return _Pens;}
		}
		
		public Rectangle FillRectangle
		{
			get{return _FillRectangle;}
		}
	
		public Rectangle BorderRectangle
		{
			get{return _BorderRectangle;}
		}
		
		public Point TextLocation
		{
			get{return _TextLocation;}
		}

		public Point DownTextLocation
		{
			get{return _DownTextLocation;}
		}

		public Point SelectedTextLocation
		{
			get{return _SelectedTextLocation;}
		}

		public Point LockedTextLocation
		{
			get{return _LockedTextLocation;}
		}

		public Rectangle FocusRectangle
		{
			get{return _FocusRectangle;}
		}
	}	
}
