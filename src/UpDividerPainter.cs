/*
 * Paints a horizontal divider with up or down arrows. Prepare caches the colors, style, zero-based
 * fill rectangle, arrow positions and line and accent rectangles. Paint fills the background, then
 * draws the line, accent and arrows in one of two forms chosen by Collapsed. Each element picks
 * its color by a fixed priority: dragging, then hot, then enabled, then disabled, each only when
 * its show flag is set. Prepare must run before Paint, and the line rectangle reflects Collapsed
 * as it was at Prepare time.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
	public class UpDividerPainter : Painter
	{
		private UpDivider _Divider;
		private DividerColors _Colors;
		private DividerBrushes _Brushes;
		private DividerPens _Pens;
		private GridBagStyle _Style;
		private Rectangle _FillRectangle;
		private Rectangle _ArrowRectangle;
		private int _ArrowX;
		private int _ArrowX2;
		private int _ArrowX3;
		private Rectangle _LineRectangle;
		private Rectangle _ExpandableAccentRectangle;

		public override void Paint(Graphics aGraphics, Control aControl)
		{
			PaintFill(aGraphics);
			// When collapsed, the expandable form is drawn: a filled accent band and down arrows,
			// possibly three. Otherwise the collapsible form is drawn: stepped accent lines and
			// one up arrow.
			if (_Divider.Collapsed)
				{
				PaintLineExpandable(aGraphics);
				PaintAccentExpandable(aGraphics);
				PaintArrowExpandable(aGraphics);
				}
			else
				{
				PaintLineCollapsible(aGraphics);
				PaintAccentCollapsible(aGraphics);
				PaintArrowCollapsible(aGraphics);
				}
		}

		/// <summary>
		/// Horizontal form of the left divider: the line lies under the arrows' base, top while
		/// collapsed and bottom while open, and the extra arrows sit one gap and one arrow either
		/// side of the guided one.
		/// </summary>
		public override void Prepare(Graphics aGraphics, Control aControl)
		{
			_Divider = (UpDivider)aControl;
			_Colors = _Divider.Colors;
			_Brushes = new DividerBrushes(_Colors);
			_Pens = new DividerPens(_Colors);
			_Style = _Divider.Style;
			_FillRectangle = _Divider.Bounds.AsZeroBasisRectangle;
			_ArrowX = _Divider.ArrowGuide.ArrowX;
			// The spacing is a quarter of the width left after three arrows, plus one arrow; e.g.
			// width 200 and ArrowThickness 5 give (200 - 15) / 4 + 5 = 46 + 5 = 51, so the extra
			// arrows sit at ArrowX - 51 and ArrowX + 51.
			int spacing = (_FillRectangle.Width - _Style.ArrowThickness * 3) / 4 + _Style.ArrowThickness;
			_ArrowX2 = _ArrowX - spacing;
			_ArrowX3 = _ArrowX + spacing;
			// A 30-pixel strip centered on ArrowX that spans the full height; e.g. ArrowX 100
			// gives columns 85 through 114.
			_ArrowRectangle = new Rectangle(_ArrowX - 15, 0, 30, _FillRectangle.Height);
			_LineRectangle = new Rectangle(0, _Divider.Collapsed ? 0 : _FillRectangle.Height - _Style.BorderThickness, _FillRectangle.Width, _Style.BorderThickness);
			// The band starts right below a top line of BorderThickness, which is where the line
			// sits while collapsed.
			_ExpandableAccentRectangle = new Rectangle(0, _Style.BorderThickness, _FillRectangle.Width, _Style.AccentThickness);
		}

		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			_Divider = null;
			_Colors = null;
			_Brushes = null;
			_Pens = null;
			_Style = null;
		}

		protected void PaintFill(Graphics aGraphics)
		{
			// The drag and hot fills first lay the normal fill underneath when their own color is
			// translucent, so the blend shows against the normal color rather than whatever lies
			// behind the control.
			if (IsDragging && _Colors.ShowDragFill)
				{
				if (_Colors.ShowFill && IsTranslucent(_Colors.DragFill))
					aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
				aGraphics.FillRectangle(_Brushes.DragFill, _FillRectangle);
				}
			else if (IsHot && _Colors.ShowHotFill)
				{
				if (_Colors.ShowFill && IsTranslucent(_Colors.HotFill))
					aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
				aGraphics.FillRectangle(_Brushes.HotFill, _FillRectangle);
				}
			else if (IsEnabled && _Colors.ShowFill)
				{
				aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
				}
			else if (IsDisabled && _Colors.ShowDisabledFill)
				{
				aGraphics.FillRectangle(_Brushes.DisabledFill, _FillRectangle);
				}
		}

		/// <summary>
		/// Returns null when no state's flag is set, and the caller then skips drawing.
		/// </summary>
		public Pen SelectAccentPen()
		{
			Pen pen = null;
			if (IsDragging && _Colors.ShowDragAccent)
				{
				pen = _Pens.DragAccent;
				}
			else if (IsHot && _Colors.ShowHotAccent)
				{
				pen = _Pens.HotAccent;
				}
			else if (IsEnabled && _Colors.ShowAccent)
				{
				pen = _Pens.Accent;
				}
			else if (IsDisabled && _Colors.ShowDisabledAccent)
				{
				pen = _Pens.DisabledAccent;
				}
			return pen;
		}

		/// <summary>
		/// Uses the same priority as SelectAccentPen; null means no arrow is drawn.
		/// </summary>
		public Brush SelectArrowBrush()
		{
			Brush brush = null;
			if (IsDragging && _Colors.ShowDragArrow)
				{
				brush = _Brushes.DragArrow;
				}
			else if (IsHot && _Colors.ShowHotArrow)
				{
				brush = _Brushes.HotArrow;
				}
			else if (IsEnabled && _Colors.ShowArrow)
				{
				brush = _Brushes.Arrow;
				}
			else if (IsDisabled && _Colors.ShowDisabledArrow)
				{
				brush = _Brushes.DisabledArrow;
				}
			return brush;
		}

		/// <summary>
		/// The line's color follows the drag, hot, enabled, disabled priority; its position came
		/// from Prepare.
		/// </summary>
		protected void PaintLineExpandable(Graphics aGraphics)
		{
			if (IsDragging && _Colors.ShowDragLine)
				{
				aGraphics.FillRectangle(_Brushes.DragLine, _LineRectangle);
				}
			else if (IsHot && _Colors.ShowHotLine)
				{
				aGraphics.FillRectangle(_Brushes.HotLine, _LineRectangle);
				}
			else if (IsEnabled && _Colors.ShowLine)
				{
				aGraphics.FillRectangle(_Brushes.Line, _LineRectangle);
				}
			else if (IsDisabled && _Colors.ShowDisabledLine)
				{
				aGraphics.FillRectangle(_Brushes.DisabledLine, _LineRectangle);
				}
		}

		/// <summary>
		/// Fills a band of AccentThickness just below the top line, across the full width.
		/// </summary>
		public void PaintAccentExpandable(Graphics aGraphics)
		{
			if (IsDragging && _Colors.ShowDragAccent)
				{
				aGraphics.FillRectangle(_Brushes.DragAccent, _ExpandableAccentRectangle);
				}
			else if (IsHot && _Colors.ShowHotAccent)
				{
				aGraphics.FillRectangle(_Brushes.HotAccent, _ExpandableAccentRectangle);
				}
			else if (IsEnabled && _Colors.ShowAccent)
				{
				aGraphics.FillRectangle(_Brushes.Accent, _ExpandableAccentRectangle);
				}
			else if (IsDisabled && _Colors.ShowDisabledAccent)
				{
				aGraphics.FillRectangle(_Brushes.Accent, _ExpandableAccentRectangle);
				}
		}

		/// <summary>
		/// The guided arrow is always attempted; the two side arrows are added only when
		/// EnoughSpaceForThreeArrows holds.
		/// </summary>
		public void PaintArrowExpandable(Graphics aGraphics)
		{
			DrawDownArrow(aGraphics, _ArrowX);
			if (EnoughSpaceForThreeArrows())
				{
				DrawDownArrow(aGraphics, _ArrowX2);
				DrawDownArrow(aGraphics, _ArrowX3);
				}
		}

		/// <summary>
		/// Same as the expandable line; only the rectangle's Y, set in Prepare from Collapsed,
		/// differs between the two forms.
		/// </summary>
		protected void PaintLineCollapsible(Graphics aGraphics)
		{
			if (IsDragging && _Colors.ShowDragLine)
				{
				aGraphics.FillRectangle(_Brushes.DragLine, _LineRectangle);
				}
			else if (IsHot && _Colors.ShowHotLine)
				{
				aGraphics.FillRectangle(_Brushes.HotLine, _LineRectangle);
				}
			else if (IsEnabled && _Colors.ShowLine)
				{
				aGraphics.FillRectangle(_Brushes.Line, _LineRectangle);
				}
			else if (IsDisabled && _Colors.ShowDisabledLine)
				{
				aGraphics.FillRectangle(_Brushes.DisabledLine, _LineRectangle);
				}
		}

		public void PaintAccentCollapsible(Graphics aGraphics)
		{
			Pen accentPen = SelectAccentPen();
			if (accentPen != null)
				{
				// There are three rows, 5, 4 and 3 pixels above the bottom, on each side, and
				// lower rows stop nearer the arrow so the gap follows its slope. E.g. with ArrowX
				// 100 the left rows end at x 89, 91 and 93, and the right rows at 110, 108 and
				// 106.
				aGraphics.DrawLine(accentPen, new Point(0, _FillRectangle.Height - 5), new Point(_ArrowX - 11, _FillRectangle.Height - 5));
				aGraphics.DrawLine(accentPen, new Point(0, _FillRectangle.Height - 4), new Point(_ArrowX - 9, _FillRectangle.Height - 4));
				aGraphics.DrawLine(accentPen, new Point(0, _FillRectangle.Height - 3), new Point(_ArrowX - 7, _FillRectangle.Height - 3));
				aGraphics.DrawLine(accentPen, new Point(_FillRectangle.Width - 1, _FillRectangle.Height - 5), new Point(_ArrowX + 10, _FillRectangle.Height - 5));
				aGraphics.DrawLine(accentPen, new Point(_FillRectangle.Width - 1, _FillRectangle.Height - 4), new Point(_ArrowX + 8, _FillRectangle.Height - 4));
				aGraphics.DrawLine(accentPen, new Point(_FillRectangle.Width - 1, _FillRectangle.Height - 3), new Point(_ArrowX + 6, _FillRectangle.Height - 3));
				}
		}

		public void PaintArrowCollapsible(Graphics aGraphics)
		{
			DrawUpArrow(aGraphics, _ArrowX);
		}

		private void DrawDownArrow(Graphics aGraphics, int aX)
		{
			Brush arrowBrush = SelectArrowBrush();
			if (arrowBrush != null)
				{
				// A triangle from (aX - 4, BorderThickness) and (aX + 4, BorderThickness) down to
				// a tip at (aX, 6). The tip is listed twice and the first point closes the
				// polygon; e.g. BorderThickness 1 and aX 50 give corners (46,1) and (54,1) with
				// the tip at (50,6).
				Point startPoint = new Point(aX - 4, _Style.BorderThickness);
				Point topInnerPoint = new Point(aX, 6);
				Point bottomInnerPoint = new Point(aX, 6);
				Point topOuterPoint = new Point(aX + 4, _Style.BorderThickness);
				Point[] points = new Point[5] {startPoint, topInnerPoint, bottomInnerPoint, topOuterPoint, startPoint};
				aGraphics.FillPolygon(arrowBrush, points);
				}
		}

		private void DrawUpArrow(Graphics aGraphics, int aX)
		{
			Brush arrowBrush = SelectArrowBrush();
			if (arrowBrush != null)
				{
				// The base rests on the bottom line's top edge and is ten pixels wide, with the
				// tip ArrowThickness + 1 above it. E.g. height 20, BorderThickness 1 and
				// ArrowThickness 5 give a base at y 19 from aX - 5 to aX + 5, with the tip at y
				// 13.
				int bottomY = _FillRectangle.Height - _Style.BorderThickness;
				int topY = bottomY - (_Style.ArrowThickness + 1);
				Point startPoint = new Point(aX - 5, bottomY);
				Point topInnerPoint = new Point(aX, topY);
				Point bottomInnerPoint = new Point(aX, topY);
				Point topOuterPoint = new Point(aX + 5, bottomY);
				Point[] points = new Point[5] {startPoint, topInnerPoint, bottomInnerPoint, topOuterPoint, startPoint};
				aGraphics.FillPolygon(arrowBrush, points);
				}
		}

		private bool EnoughSpaceForThreeArrows()
		{
			// Three arrows fit only when the quarter gap is strictly greater than the minimum;
			// e.g. width 200 and ArrowThickness 5 give 185 / 4 = 46, so a minimum of 46 or more
			// leaves just one arrow.
			return ((_FillRectangle.Width - (_Style.ArrowThickness * 3)) / 4) > _Style.MinimumSpaceBetweenArrows;
		}

		public bool IsEnabled
		{
			get {return _Divider.Enabled;}
		}

		public bool IsDisabled
		{
			get {return !_Divider.Enabled;}
		}

		public bool IsHot
		{
			get {return _Divider.IsHot;}
		}

		public bool IsDragging
		{
			// A drag counts only until it starts ending, so the drag colors drop out as soon as
			// IsDragEnding is set.
			get {return !_Divider.IsDragEnding && _Divider.IsDragging;}
		}

		public UpDivider Divider
		{
			get {return _Divider;}
		}

		public DividerColors Colors
		{
			get {return _Colors;}
		}

		public DividerBrushes Brushes
		{
			get {return _Brushes;}
		}

		public DividerPens Pens
		{
			get {return _Pens;}
		}

		public Rectangle FillRectangle
		{
			get {return _FillRectangle;}
		}

		public Rectangle ArrowRectangle
		{
			get {return _ArrowRectangle;}
		}

		public int ArrowX
		{
			get {return _ArrowX;}
		}

		public int ArrowX2
		{
			get {return _ArrowX2;}
		}

		public int ArrowX3
		{
			get {return _ArrowX3;}
		}

		public Rectangle LineRectangle
		{
			get {return _LineRectangle;}
		}
	}
}
