/*
 * Draws XOR rubber-band rectangles and lines directly on the form's screen surface. It records the
 * last drawn area and flips an exists flag on every draw, because drawing the same shape again in
 * XOR mode erases it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;

namespace quavono
{
	public class XORBlaster: Blaster
	{
		private Rectangle _PreviousXORRectangle;
		private bool _XORExists;
		
		public XORBlaster
		(
			Bitmap aOffscreen,
			BooleanStateCounter aLocked,
			CacheMode aCacheMode
			) : base( aOffscreen, aLocked, aCacheMode )
		{
			_PreviousXORRectangle = Rectangle.Empty;
			_XORExists = false;
		}
		/// <summary>
		/// Normalizes two corners into a rectangle whatever the drag direction. For example,
		/// (10,20) and (4,5) give left 4, top 5, width 6, height 15.
		/// </summary>
		public static Rectangle PointsToRectangle( Point aStartPoint, Point aEndPoint )
		{
			int left = aStartPoint.X;
			int right = aEndPoint.X;
			if( aStartPoint.X > aEndPoint.X )
			{
				left = aEndPoint.X;
				right = aStartPoint.X;
			}
			int width = right - left;
			int height = Math.Abs( aEndPoint.Y - aStartPoint.Y );
			Size size = new Size( width, height );
			int top = aStartPoint.Y;
			if( top > aEndPoint.Y )
			{
				top = aEndPoint.Y;
			}
			Point topLeft = new Point( left, top );
			return new Rectangle( topLeft, size );
		}
		public void DrawRectangle( object aCaller, Rectangle aRectangle, Rectangle aClipRectangle )
		{
			PaintLog.DrawXORRectangle( aCaller );
			using( Graphics g = Form.CreateGraphics() )
			{
				XORRectangle.Draw( g, aRectangle, aClipRectangle );
			}
			_PreviousXORRectangle = aRectangle;
			// Toggled rather than set, because the second identical XOR draw removes the first.
			_XORExists = !_XORExists;
		}
		public void DrawLine( object aCaller, Point aPoint1, Point aPoint2, Rectangle aClipRectangle )
		{
			PaintLog.DrawXORLine( aCaller );
			using( Graphics g = Form.CreateGraphics() )
			{
				XORLine.Draw( g, aPoint1, aPoint2, aClipRectangle );
			}
			_PreviousXORRectangle = PointsToRectangle( aPoint1, aPoint2 );
			// Adds one to width and height so the area includes the end pixels. A line from (0,0)
			// to (3,0) gives width 4 and height 1.
			_PreviousXORRectangle.Width += 1;
			_PreviousXORRectangle.Height += 1;
			_XORExists = !_XORExists;
		}
	}
}
