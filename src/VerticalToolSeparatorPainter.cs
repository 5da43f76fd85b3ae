/*
 * Paints a vertical tool separator. Prepare caches colors, brush and pen factories and zero-based
 * geometry. Paint fills the bounds and then draws one top-to-bottom line. Cleanup drops the object
 * references. Paint reads only what Prepare stored, so the two must run in that order on each
 * paint.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
	public class VerticalToolSeparatorPainter : Painter
	{
		private VerticalToolSeparator _Separator;
		private ToolSeparatorColors _Colors;
		private ToolSeparatorBrushes _Brushes;
		private ToolSeparatorPens _Pens;
		private Rectangle _FillRectangle;
		private Point _SeparatorStartPoint;
		private Point _SeparatorEndPoint;

		public override void Prepare(Graphics aGraphics, Control aControl)
		{
			_Separator = (VerticalToolSeparator)aControl;
			_Colors = _Separator.Colors;
			_Brushes = new ToolSeparatorBrushes(_Colors);
			_Pens = new ToolSeparatorPens(_Colors);
			_FillRectangle = _Separator.Bounds.AsZeroBasisRectangle;
			// The line runs the full length through the middle of the bar's thickness.
			int lX = _FillRectangle.Width / 2;
			_SeparatorStartPoint = new Point(lX, 0);
			// The end Y is Height - 1, the last pixel row; e.g. width 6 and height 40 give a line
			// from (3,0) to (3,39).
			_SeparatorEndPoint = new Point(lX, _FillRectangle.Height - 1);
		}

		protected void PaintFill(Graphics aGraphics)
		{
			if (_Colors.ShowFill)
				{
				aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
				}
		}

		protected void PaintLine(Graphics aGraphics)
		{
			if (_Colors.ShowLine)
				{
				aGraphics.DrawLine(_Pens.Line, _SeparatorStartPoint, _SeparatorEndPoint);
				}
		}

		public override void Paint(Graphics aGraphics, Control aControl)
		{
			// The fill goes first so that the line lands on top of it.
			PaintFill(aGraphics);
			PaintLine(aGraphics);
		}

		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			// The rectangle and points are left as they are until the next Prepare overwrites
			// them.
			_Separator = null;
			_Colors = null;
			_Brushes = null;
			_Pens = null;
		}

		public VerticalToolSeparator Separator
		{
			get {return _Separator;}
		}

		public ToolSeparatorColors Colors
		{
			get {return _Colors;}
		}

		public ToolSeparatorBrushes PainterBrushes
		{
			get {return _Brushes;}
		}

		public ToolSeparatorPens PainterPens
		{
			get {return _Pens;}
		}

		public Rectangle FillRectangle
		{
			get {return _FillRectangle;}
		}

		public Point SeparatorStartPoint
		{
			get {return _SeparatorStartPoint;}
		}

		public Point SeparatorEndPoint
		{
			get {return _SeparatorEndPoint;}
		}
	}
}
