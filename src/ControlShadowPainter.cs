/*
 * Draws a drop shadow along the right and bottom edges of a ControlShadow's area. Prepare reads
 * the thickness and size and works out the corner points and the strip end points. Paint draws the
 * right strip; then, when BottomRightVisible is set, the bottom strip and the two bottom corners;
 * and last the top-right corner. Strips are drawn one pixel line at a time, each line in its own
 * color from ShadowLines, and corners are 4 by 4 pixel blocks colored from a matrix.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class ControlShadowPainter : Painter
	{
		private ControlShadow     _ControlShadow;
		
		private int               _ShadowThickness;
		private Size              _ShadowSize;
		private Point             _BottomLeftShadowPoint;
		private Point             _TopRightShadowPoint;
		private Point             _BottomRightShadowPoint;
		private Point             _VerticalShadowLineStartPoint;
		private Point             _VerticalShadowLineEndPoint;
		private Point             _HorizontalShadowLineStartPoint;
		private Point             _HorizontalShadowLineEndPoint;

		// Painter overrides

		public override void Prepare(Graphics aGraphics, Control aControl)
		{
			_ControlShadow = (ControlShadow)aControl;
			_ShadowThickness = _ControlShadow.ShadowThickness;
			_ShadowSize = _ControlShadow.Bounds.Size;

			// The shadow lies under its control moved right and down by the thickness, so a strip of
			// that thickness shows at the right and at the bottom; the 4 by 4 corners fade its ends.
			int lRight = _ShadowSize.Width - _ShadowThickness;
			int lBottom = _ShadowSize.Height - _ShadowThickness;
			// Worked example, 100 by 80 with thickness 4: lRight is 96 and lBottom is 76. The
			// corners therefore sit at (96,0), (96,76) and (0,76), each covering 4 by 4 pixels
			// from there.
			_TopRightShadowPoint = new Point(lRight, 0);
			_BottomRightShadowPoint = new Point(lRight, lBottom);
			_BottomLeftShadowPoint = new Point(0, lBottom);
			// Starting at y 4 leaves rows 0 to 3 to the top-right corner block.
			_VerticalShadowLineStartPoint = new Point(lRight, 4);
			// Without the bottom edge the right strip runs on to the bottom, where the popup's own
			// shadow continues it.
			if (_ControlShadow.BottomRightVisible)
			{
				// Stops at lBottom - 1 (75 in the example), so the strip ends just above the
				// bottom-right corner block.
				_VerticalShadowLineEndPoint = new Point(lRight, lBottom - 1);
			}
			else
			{
				// Runs to Height - 1, which is 79 in the example.
				_VerticalShadowLineEndPoint = new Point(lRight, _ShadowSize.Height - 1);
			}
			// Runs from x 4 to lRight - 1 (4 to 95 in the example), between the two bottom corner
			// blocks, so the strips and corners do not overlap.
			_HorizontalShadowLineStartPoint = new Point(4, lBottom);
			_HorizontalShadowLineEndPoint = new Point(lRight - 1, lBottom);
		}

		public override void Paint(Graphics aGraphics, Control aControl)
		{
			DrawVerticalShadowLines(aGraphics);

			if (_ControlShadow.BottomRightVisible)
			{
				DrawHorizontalShadowLines(aGraphics);
				DrawShadowCorner(aGraphics, _BottomLeftShadowPoint, new BottomLeftMenuShadowColorMatrix());
				DrawShadowCorner(aGraphics, _BottomRightShadowPoint, new BottomRightMenuShadowColorMatrix());
			}

			// The top-right corner is drawn in every case, after the strips.
			DrawShadowCorner(aGraphics, _TopRightShadowPoint, new TopRightMenuShadowColorMatrix());
		}

		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			_ControlShadow = null;
		} 

		// Paint helpers

		public void DrawVerticalShadowLines(Graphics aGraphics)
		{
			ShadowLines shadowLines = new ShadowLines();
			int x1 = _VerticalShadowLineStartPoint.X;
			int y1 = _VerticalShadowLineStartPoint.Y;							
			int x2 = _VerticalShadowLineEndPoint.X;
			int y2 = _VerticalShadowLineEndPoint.Y;					

			// Draws one line per pixel of thickness, shifting right by one each time; line idx
			// takes the color shadowLines[idx]. In the example the lines sit at x 96 to 99.
			for (int idx=0; idx < _ShadowThickness; idx++)
			{									
				Pen shadowLinePen = new Pen(shadowLines[idx]);
				aGraphics.DrawLine(shadowLinePen, x1, y1, x2, y2);
				x1++;
				x2++;
			}
		}

		public void DrawHorizontalShadowLines(Graphics aGraphics)
		{
			ShadowLines shadowLines = new ShadowLines();
			int x1 = _HorizontalShadowLineStartPoint.X;
			int y1 = _HorizontalShadowLineStartPoint.Y;							
			int x2 = _HorizontalShadowLineEndPoint.X;
			int y2 = _HorizontalShadowLineEndPoint.Y;					

			// Draws one line per pixel of thickness, shifting down by one each time, from y 76 to
			// 79 in the example.
			for (int idx=0; idx < _ShadowThickness; idx++)
			{					
				Pen shadowLinePen = new Pen(shadowLines[idx]);
				aGraphics.DrawLine(shadowLinePen, x1, y1, x2, y2);
				y1++;
				y2++;
			}
		}

		public void DrawShadowCorner(Graphics aGraphics, Point aReferencePoint, ColorMatrix aColorMatrix)
		{									
			// Corner blocks are always 4 by 4, whatever the thickness. aColorMatrix[x,y] gives the
			// color of the pixel x to the right of and y below the reference point.
			for(int x=0;x<4;x++)
			{				
				for(int y=0;y<4;y++)
				{			
					int xValue = aReferencePoint.X + x;
					int yValue = aReferencePoint.Y + y;

					Pen pen = new Pen(aColorMatrix[x,y]);					
					aGraphics.DrawLine(pen, xValue, yValue, xValue + 0.1f, yValue);	
				}
			}	
		}		

		// Properties

		public int ShadowThickness
		{
			get { return _ShadowThickness; }
		}

		public Size ShadowSize
		{
			get { return _ShadowSize; }
		}

		public Point BottomLeftShadowPoint
		{
			get { return _BottomLeftShadowPoint; }
		}

		public Point TopRightShadowPoint
		{
			get { return _TopRightShadowPoint; }
		}

		public Point BottomRightShadowPoint
		{
			get { return _BottomRightShadowPoint; }
		}

		public Point VerticalShadowLineStartPoint
		{
			get { return _VerticalShadowLineStartPoint; }
		}

		public Point VerticalShadowLineEndPoint
		{
			get { return _VerticalShadowLineEndPoint; }
		}

		public Point HorizontalShadowLineStartPoint
		{
			get { return _HorizontalShadowLineStartPoint; }
		}

		public Point HorizontalShadowLineEndPoint
		{
			get { return _HorizontalShadowLineEndPoint; }
		}	
	}
}
