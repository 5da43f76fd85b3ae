/*
 * Draws a grey drop shadow for a popup: strips of fading lines along the right and bottom edges,
 * plus 4 by 4 corner patches whose alpha values come from fixed tables. ColorMatrix stores rows of
 * one base colour at different alphas, and the corner classes and ShadowLines fill it row by row.
 * Prepare works out every point from the shadow control's bounds and the popup's thickness and
 * offset flags; Paint draws the vertical strip, then the horizontal strip, then the corners.
 * Cleanup clears only the control reference, so the geometry stays until the next Prepare.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class ColorMatrix
	{
		private ArrayList _Rows;
		
		public ColorMatrix()
		{
			_Rows = new ArrayList();
		}
		
		/// <summary>
		/// Each call appends one row, so rows are numbered in call order and columns in argument
		/// order.
		/// </summary>
		protected void AddAlphaRow(Color aBaseColor, params int[] aAlphaChannels)
		{
			ArrayList alphaRow = new ArrayList();
			foreach (int alphaChannel in aAlphaChannels)
			{
				alphaRow.Add(Color.FromArgb(alphaChannel, aBaseColor));
			}
			_Rows.Add(alphaRow);
		}
		
		/// <summary>
		/// Takes the column first and the row second; an index outside the stored rows or columns
		/// throws ArgumentOutOfRangeException from ArrayList.
		/// </summary>
		public Color this[int aColumn, int aRow]
		{
			get
			{
				ArrayList alphaRow = (ArrayList)_Rows[aRow];
				Color aColor = (Color)alphaRow[aColumn];
				return aColor;
			}
		}
	}

	public class BottomLeftMenuShadowColorMatrix : ColorMatrix
	{
		public BottomLeftMenuShadowColorMatrix() : base()
		{
			Color baseColor = Color.FromArgb(128, 128, 128);
			// Alpha rises to the right and falls downward, so [3, 0] is 96 and [0, 3] is 6,
			// strongest next to the popup's bottom edge.
			AddAlphaRow(baseColor, 24, 48, 72, 96);
			AddAlphaRow(baseColor, 18, 36, 54, 72);
			AddAlphaRow(baseColor, 12, 24, 36, 48);
			AddAlphaRow(baseColor, 6, 12, 18, 24);
		}
	}
	
	public class BottomRightMenuShadowColorMatrix : ColorMatrix
	{
		public BottomRightMenuShadowColorMatrix() : base()
		{
			Color baseColor = Color.FromArgb(128, 128, 128);
			// A mirror of the bottom-left table: [0, 0] is 96, fading to 6 at [3, 3] on the right
			// and bottom.
			AddAlphaRow(baseColor, 96, 72, 48, 24);
			AddAlphaRow(baseColor, 72, 54, 36, 18);
			AddAlphaRow(baseColor, 48, 36, 24, 12);
			AddAlphaRow(baseColor, 24, 18, 12, 6);			
		}
	}
	
	public class TopRightMenuShadowColorMatrix : ColorMatrix
	{
		public TopRightMenuShadowColorMatrix() : base()
		{
			Color baseColor = Color.FromArgb(128, 128, 128);
			// The bottom-right table flipped vertically: strongest at [0, 3] with 96, faintest at
			// [3, 0] with 6.
			AddAlphaRow(baseColor, 24, 18, 12, 6);
			AddAlphaRow(baseColor, 48, 36, 24, 12);
			AddAlphaRow(baseColor, 72, 54, 36, 18);
			AddAlphaRow(baseColor, 96, 72, 48, 24);			
		}
	}
	
	public class PopupShadowPainter : Painter
	{
		private PopupShadow _PopupShadow;
		private int _ShadowThickness;
		private bool _HorizontalOffsetShadow;
		private bool _VerticalOffsetShadow;
		private Size _PopupSize;
		private Point _BottomLeftShadowPoint;
		private Point _TopRightShadowPoint;
		private Point _BottomRightShadowPoint;
		private Point _VerticalShadowLineStartPoint;
		private Point _VerticalShadowLineEndPoint;
		private Point _HorizontalShadowLineStartPoint;
		private Point _HorizontalShadowLineEndPoint;
		
		public override void Prepare(Graphics aGraphics, Control aControl)
		{
			_PopupShadow = (PopupShadow)aControl;
			Popup lPopup = _PopupShadow.Popup;
			_ShadowThickness = lPopup.ShadowThickness;
			_HorizontalOffsetShadow = lPopup.HorizontalOffsetShadow;
			_VerticalOffsetShadow = lPopup.VerticalOffsetShadow;
			_PopupSize = lPopup.Bounds.Size;

			// The strips lie along the right and bottom edges of the shadow's own bounds. An offset
			// edge starts after its 4 by 4 corner; an edge that is not offset starts at 0, level with
			// the popup.
			Size lSize = _PopupShadow.Bounds.Size;
			// With a 100 by 80 shadow and thickness 4, lRight is 96 and lBottom is 76, so the
			// strips occupy x 96 to 99 and y 76 to 79.
			int lRight = lSize.Width - _ShadowThickness;
			int lBottom = lSize.Height - _ShadowThickness;
			// The inset of 4 equals the corner size drawn by DrawShadowCorner, so an offset strip
			// begins just past its corner.
			int lTop = _VerticalOffsetShadow ? 4 : 0;
			int lLeft = _HorizontalOffsetShadow ? 4 : 0;
			_TopRightShadowPoint = new Point(lRight, 0);
			_BottomRightShadowPoint = new Point(lRight, lBottom);
			_BottomLeftShadowPoint = new Point(0, lBottom);
			_VerticalShadowLineStartPoint = new Point(lRight, lTop);
			// Both strips stop one pixel short of (lRight, lBottom), where the bottom-right corner
			// patch begins, so with offsets the thickness-4 example gives a vertical line from
			// (96, 4) to (96, 75) and a horizontal one from (4, 76) to (95, 76).
			_VerticalShadowLineEndPoint = new Point(lRight, lBottom - 1);
			_HorizontalShadowLineStartPoint = new Point(lLeft, lBottom);
			_HorizontalShadowLineEndPoint = new Point(lRight - 1, lBottom);
		}

		public override void Paint(Graphics aGraphics, Control aControl)
		{
			DrawVerticalShadowLines(aGraphics);
			DrawHorizontalShadowLines(aGraphics);
			// The bottom-left and top-right corners are drawn only when their edge is offset;
			// otherwise those strips start at 0 and reach the popup edge themselves.
			if (_HorizontalOffsetShadow)
			{
				DrawShadowCorner(aGraphics, _BottomLeftShadowPoint, new BottomLeftMenuShadowColorMatrix());
			}
			DrawShadowCorner(aGraphics, _BottomRightShadowPoint, new BottomRightMenuShadowColorMatrix());
			if (_VerticalOffsetShadow)
			{
				DrawShadowCorner(aGraphics, _TopRightShadowPoint, new TopRightMenuShadowColorMatrix());
			}
		}

		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			_PopupShadow = null;
		}
		
		public void DrawVerticalShadowLines(Graphics aGraphics)
		{
			ShadowLines shadowLines = new ShadowLines();
			int x = _VerticalShadowLineStartPoint.X;
			int y	=	_VerticalShadowLineStartPoint.Y;
			int u = _VerticalShadowLineEndPoint.X;
			int v = _VerticalShadowLineEndPoint.Y;
			// Each line moves one pixel outward and uses the next ShadowLines alpha, 120, 90, 60
			// then 30. A thickness above 4 would ask for a row ShadowLines does not have.
			for (int i = 0; i < _ShadowThickness; i++)
			{
				Pen simpleShadowPen = new Pen(shadowLines[i]);
				aGraphics.DrawLine(simpleShadowPen, x, y, u, v);
				x = x + 1;
				u = u + 1;
			}
		}
		
		public void DrawHorizontalShadowLines(Graphics aGraphics)
		{
			ShadowLines shadowLines = new ShadowLines();
			int x = _HorizontalShadowLineStartPoint.X;
			int y = _HorizontalShadowLineStartPoint.Y;
			int u = _HorizontalShadowLineEndPoint.X;
			int v = _HorizontalShadowLineEndPoint.Y;
			// Same as the vertical strips, but each line moves one pixel down.
			for (int i = 0; i < _ShadowThickness; i++)
			{
				Pen simpleShadowPen = new Pen(shadowLines[i]);
				aGraphics.DrawLine(simpleShadowPen, x, y, u, v);
				y = y + 1;
				v = v + 1;
			}
		}
		
		/// <summary>
		/// Colours 16 pixels one at a time, with x as the matrix column and y as the row, offset
		/// from the given top-left point.
		/// </summary>
		public void DrawShadowCorner(Graphics aGraphics, Point aReferencePoint, ColorMatrix aColorMatrix)
		{
			for (int x = 0; x < 4; x++)
			{
				for (int y = 0; y < 4; y++)
				{
					int u = aReferencePoint.X + x;
					int v = aReferencePoint.Y + y;
					Pen pen = new Pen(aColorMatrix[x, y]);
					aGraphics.DrawLine(pen, u, v, u + .1F, v);
				}
			}
		}

		public int ShadowThickness
		{
			get
			{
				return _ShadowThickness;
			}
		}
		
		public Size PopupSize
		{
			get
			{
				return _PopupSize;
			}
		}
		
		public Point BottomLeftShadowPoint
		{
			get
			{
				return _BottomLeftShadowPoint;
			}
		}
		
		public Point TopRightShadowPoint
		{
			get
			{
				return _TopRightShadowPoint;
			}
		}
		
		public Point BottomRightShadowPoint
		{
			get
			{
				return _BottomRightShadowPoint;
			}
		}
		
		public Point VerticalShadowLineStartPoint
		{
			get
			{
				return _VerticalShadowLineStartPoint;
			}
		}
		
		public Point VerticalShadowLineEndPoint
		{
			get
			{
				return _VerticalShadowLineEndPoint;
			}
		}
		
		public Point HorizontalShadowLineStartPoint
		{
			get
			{
				return _HorizontalShadowLineStartPoint;
			}
		}
		
		public Point HorizontalShadowLineEndPoint
		{
			get
			{
				return _HorizontalShadowLineEndPoint;
			}
		}
	}
	
	/// <summary>
	/// A one-column matrix of four alphas for the strip lines, strongest for the line nearest the
	/// popup.
	/// </summary>
	public class ShadowLines : ColorMatrix
	{
		public ShadowLines(): base()
		{
			Color baseColor = Color.FromArgb(128, 128, 128);
			AddAlphaRow(baseColor, 120);
			AddAlphaRow(baseColor, 90);
			AddAlphaRow(baseColor, 60);
			AddAlphaRow(baseColor, 30);
		}
		
		/// <summary>
		/// Reads column 0 of the given row; with four rows, valid rows are 0 to 3.
		/// </summary>
		public Color this[int aRow]
		{
			get
			{
				return (Color)this[0, aRow];
			}
		}
	}
	
}
