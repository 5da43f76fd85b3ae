/*
 * Draws one scroll button in three passes: the background fill, an optional border, and then an
 * arrow chosen by the button's concrete type. Prepare must run first, because it caches the
 * button, its colors, the brush and pen factories, the fill and border rectangles and the style,
 * and every paint method reads those fields. Each state choice checks down before hot, and hot
 * before enabled or disabled. Cleanup clears the cached references, so a later paint needs a fresh
 * Prepare.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
	/// <summary>
	/// You can use the ScrollButtonPainter to paint ScrollButtonss.  To construct it
	/// you must at least specify a set of ScrollButtonColors.  Grabbing a specific
	/// set of colors is the key property here.  The paint will use those specific
	/// colors until you change the colors.
	/// </summary>
	public class ScrollButtonPainter : Painter
	{
		private ScrollButton _Button;
		private ScrollButtonColors _Colors;
		private ScrollButtonBrushes _Brushes;
		private ScrollButtonPens _Pens;

		private Rectangle _FillRectangle;
		private Rectangle _BorderRectangle;

		private ScrollBarStyle _Style;

		#region Paint Methods

		/// <summary>
		/// When IsTranslucent reports the down or hot color, the normal fill is painted first as a
		/// base beneath it. A hot or down button whose own fill flag is off falls through to the
		/// enabled or disabled fill.
		/// </summary>
		protected void PaintFill(Graphics aGraphics)
		{
			if(IsDown && _Colors.ShowDownFill)
			{
				if(_Colors.ShowFill && IsTranslucent(_Colors.DownFill))
				{
					aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
				}

				aGraphics.FillRectangle(_Brushes.DownFill, _FillRectangle);
			}
			else if(IsHot && _Colors.ShowHotFill)
			{
				if(_Colors.ShowFill && IsTranslucent(_Colors.HotFill))
				{
					aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
				}

				aGraphics.FillRectangle(_Brushes.HotFill, _FillRectangle);
			}
			else if(IsEnabled && _Colors.ShowFill)
			{
				aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
			}
			else if(IsDisabled && _Colors.ShowDisabledFill)
			{
				aGraphics.FillRectangle(_Brushes.DisabledFill, _FillRectangle);
			}
		}

		/// <summary>
		/// Only the down and hot branches check their show flags. The enabled and disabled borders
		/// draw without a flag check, because Paint calls this method only when ShowBorder is set.
		/// </summary>
		protected void PaintBorder(Graphics aGraphics)
		{
			if(IsDown && _Colors.ShowDownBorder)
			{
				aGraphics.DrawRectangle(_Pens.DownBorder, _BorderRectangle);
			}
			else if(IsHot && _Colors.ShowHotBorder)
			{
				aGraphics.DrawRectangle(_Pens.HotBorder, _BorderRectangle);
			}
			else if(IsEnabled)
			{
				aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
			}
			else if(IsDisabled)
			{
				aGraphics.DrawRectangle(_Pens.DisabledBorder, _BorderRectangle);
			}
		}

		/// <summary>
		/// Builds a triangle centered horizontally, with its base at cy1 and its apex at cy2 above
		/// it. For example, a 17x17 rectangle with ArrowThickness 4 and ArrowLength 8 gives cx 8,
		/// cy1 = (17-4)/2+4 = 10 and cy2 = 10-5 = 5. The base then runs from (4,10) to (12,10),
		/// with the apex at (8,5).
		/// </summary>
		protected void PaintUpArrow(Graphics aGraphics)
		{
			int cx = _FillRectangle.Width/2;
			int ajustment = (_FillRectangle.Height-_Style.ArrowThickness)/2+_Style.ArrowThickness;
			int cy1 = ajustment;
			int cy2 = ajustment-(_Style.ArrowThickness+1);

			Point p1 = new Point(cx-((_Style.ArrowLength/2)), cy1);
			Point p2 = new Point(cx, cy2);
			Point p3 = new Point(cx, cy2);
			Point p4 = new Point(cx+((_Style.ArrowLength/2)), cy1);

			Point[] points = new Point[]{p4, p3, p2, p1, p4};

			if(IsDown)
			{
				// For a pressed button, every point moves one pixel right and down. Point is a
				// struct, so each point is copied, offset and written back into the array.
				for(int i=0;i<points.Length;i++)
				{
					Point p = points[i];
					p.Offset(1, 1);
					points[i]=p;
				}
			}

			aGraphics.FillPolygon(SelectArrowBrush(), points);
		}

		/// <summary>
		/// Here the base sits on top and the apex lies ArrowThickness below it. In the same 17x17
		/// case, cy1 = (17-4)/2 = 6 and cy2 = 10. The base runs from (5,6) to (12,6), since p1 gets
		/// +1, and the apex is at (8,10).
		/// </summary>
		protected void PaintDownArrow(Graphics aGraphics)
		{
			int cx = _FillRectangle.Width/2;
			int ajustment = (_FillRectangle.Height-_Style.ArrowThickness)/2;
			int cy1 = ajustment;
			int cy2 = ajustment+_Style.ArrowThickness;

			Point p1 = new Point(cx-(_Style.ArrowLength/2)+1, cy1);
			Point p2 = new Point(cx, cy2);
			Point p3 = new Point(cx, cy2);
			Point p4 = new Point(cx+((_Style.ArrowLength/2)), cy1);

			Point[] points = new Point[]{p1, p2, p3, p4, p1};

			if(IsDown)
			{
				for(int i=0;i<points.Length;i++)
				{
					Point p = points[i];
					p.Offset(1, 1);
					points[i]=p;
				}
			}

			aGraphics.FillPolygon(SelectArrowBrush(), points);
		}

		/// <summary>
		/// The axes are swapped: the first Point value is horizontal and comes from the width,
		/// while cx is vertical and comes from the height. A 17x17 rectangle gives a base at x 10
		/// running from y 4 to y 12, with the tip at (6,8).
		/// </summary>
		protected void PaintLeftArrow(Graphics aGraphics)
		{
			int cx = _FillRectangle.Height/2;
			int ajustment = (_FillRectangle.Width-_Style.ArrowThickness)/2+_Style.ArrowThickness;
			int cy1 = ajustment;
			int cy2 = ajustment-_Style.ArrowThickness;

			Point p1 = new Point(cy1, cx-(_Style.ArrowLength/2));
			Point p2 = new Point(cy2, cx);
			Point p3 = new Point(cy2, cx);
			Point p4 = new Point(cy1, cx+(_Style.ArrowLength/2));

			Point[] points = new Point[]{p1, p2, p3, p4, p1};

			// The press offset here is the same as for the up arrow.
			if(IsDown)
			{
				for(int i=0;i<points.Length;i++)
				{
					Point p = points[i];
					p.Offset(1, 1);
					points[i]=p;
				}
			}

			aGraphics.FillPolygon(SelectArrowBrush(), points);
		}

		/// <summary>
		/// The axes are swapped as in PaintLeftArrow, but the tip points right. A 17x17 rectangle
		/// gives a base at x 6 running from y 4 to y 12, with the tip at (10,8).
		/// </summary>
		protected void PaintRightArrow(Graphics aGraphics)
		{
			int cx = _FillRectangle.Height/2;
			int ajustment = (_FillRectangle.Width-_Style.ArrowThickness)/2;
			int cy1 = ajustment;
			int cy2 = ajustment+_Style.ArrowThickness;

			Point p1 = new Point(cy1, cx-(_Style.ArrowLength/2));
			Point p2 = new Point(cy2, cx);
			Point p3 = new Point(cy2, cx);
			Point p4 = new Point(cy1, cx+(_Style.ArrowLength/2));

			Point[] points = new Point[]{p1, p2, p3, p4, p1};

			if(IsDown)
			{
				for(int i=0;i<points.Length;i++)
				{
					Point p = points[i];
					p.Offset(1, 1);
					points[i]=p;
				}
			}

			aGraphics.FillPolygon(SelectArrowBrush(), points);
		}

		#endregion

		#region Value Methods

		protected Brush SelectArrowBrush()
		{
			// Down wins over hot, so a pressed button under the pointer uses the down arrow when
			// ShowDownArrow is set. Every other disabled case ends in DisabledArrow, and each call
			// builds a new brush.
			if(IsDown && _Colors.ShowDownArrow){return(_Brushes.DownArrow);}
			else if(IsHot && _Colors.ShowHotArrow){return(_Brushes.HotArrow);}
			else if(IsEnabled){return(_Brushes.Arrow);}
			else{return(_Brushes.DisabledArrow);}
		}

		#endregion

		#region Overridings

		public override void Prepare(Graphics aGraphics, Control aControl)
		{
			_Button = (ScrollButton)aControl;
			_Colors = _Button.Colors;
			_Brushes = new ScrollButtonBrushes(_Colors);
			_Pens = new ScrollButtonPens(_Colors);

			// Both rectangles are derived from the button's Bounds. The arrow math uses only the
			// fill rectangle's width and height.
			_FillRectangle = _Button.Bounds.AsZeroBasisRectangle;
			_BorderRectangle = _Button.Bounds.AsZeroBasisDrawRectangle;

			_Style = _Button.Style;
		}

		public override void Paint(Graphics aGraphics, Control aControl)
		{
			PaintFill(aGraphics);

			// The whole border pass is skipped when ShowBorder is off, even when the hot or down
			// border flags are on.
			if(_Colors.ShowBorder)
			{
				PaintBorder(aGraphics);
			}

			// A button of none of these four types gets its fill and border but no arrow.
			if(_Button is ScrollUpButton)
			{
				PaintUpArrow(aGraphics);
			}
			else if(_Button is ScrollDownButton)
			{
				PaintDownArrow(aGraphics);
			}
			else if(_Button is ScrollLeftButton)
			{
				PaintLeftArrow(aGraphics);
			}
			else if(_Button is ScrollRightButton)
			{
				PaintRightArrow(aGraphics);
			}
		}

		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			// The rectangles are value fields and keep their last values. Only the object
			// references are cleared.
			_Button = null;
			_Colors = null;
			_Brushes = null;
			_Pens = null;

			_Style = null;
		}

		#endregion

		#region Value Properties

		/// <summary>
		/// This follows ParentEnabled, so IsDisabled is its exact opposite and exactly one of the
		/// two holds at any time.
		/// </summary>
		private bool IsEnabled{get{return(_Button.ParentEnabled);}}
		private bool IsDisabled{get{return(!(_Button.ParentEnabled));}}
		private bool IsHot{get{return(_Button.IsHot);}}
		private bool IsDown{get{return(_Button.IsDown);}}

		#endregion

		#region Other Properties

		public ScrollButton Button{get{return(_Button);}}
		public ScrollButtonColors Colors{get{return(_Colors);}}
		public ScrollButtonBrushes Brushes{get{return(_Brushes);}}
		public ScrollButtonPens Pens{get{return(_Pens);}}

		#endregion

		#region PreCalculated Properties

		public Rectangle FillRectangle{get{return(_FillRectangle);}}
		public Rectangle BorderRectangle{get{return(_BorderRectangle);}}

		public ScrollBarStyle Style{get{return(_Style);}}

		#endregion
	}
}
