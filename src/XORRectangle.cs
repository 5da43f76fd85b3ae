/*
 * Draws a dotted, unfilled rectangle outline through GDI with the XOR raster mode, optionally
 * clipped to a rectangle. Draw borrows the Graphics' device context, selects a newly created pen
 * and the stock null brush, draws the outline, restores the earlier objects, deletes the pen and
 * releases the context.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace quavono
{
	public sealed class XORRectangle
	{
		private const int NULL_BRUSH = 5;
		private const int R2_XORPEN = 7;	
		private const int BLACK_PEN = 0;

		private static PenStyle _PenStyle;

		[DllImport("gdi32.dll")]
		private static extern int SetROP2(IntPtr hdc, int enDrawMode);

		[DllImport("gdi32.dll")]
		private static extern IntPtr CreatePen(PenStyle enPenStyle, int nWidth, int crColor);

		[DllImport("gdi32.dll")]
		private static extern bool DeleteObject(IntPtr hObject);

		[DllImport("gdi32.dll")]
		private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);

		[DllImport("gdi32.dll")]
		private static extern void Rectangle(IntPtr hdc, int X1, int Y1, int X2, int Y2);

		[DllImport("gdi32.dll")]
		private static extern void IntersectClipRect(IntPtr hdc, int X1, int Y1, int X2, int Y2);

		[DllImport("gdi32.dll")]
		private static extern IntPtr GetStockObject(int brStyle);

		private XORRectangle(){}

		static XORRectangle()
		{
			_PenStyle = PenStyle.PS_DOT;
		}

		private static int RGB(int R, int G, int B)
		{
			// Packs red into the low byte, then green, then blue. For example, RGB(255,0,0) is 255
			// and RGB(0,0,255) is 16711680.
			return (R) | (G << 8) | (B << 16);
		}

		public static void Draw(Graphics aGraphics, Rectangle aRectangle)
		{
			// An empty clip rectangle means no extra clipping.
			Draw ( aGraphics, aRectangle, System.Drawing.Rectangle.Empty );
		}
		
		public static void Draw(Graphics aGraphics, Rectangle aRectangle, Rectangle aClipRectangle)
		{
			IntPtr hDC = aGraphics.GetHdc();
			IntPtr hPen = CreatePen(_PenStyle, 1, BLACK_PEN);
			// The XOR pen inverts the pixels it touches, so drawing the same outline twice
			// restores them.
			SetROP2(hDC, R2_XORPEN);

			if( aClipRectangle != System.Drawing.Rectangle.Empty )
			{
				// The clip is narrowed on the borrowed context before drawing, using Right and
				// Bottom as the exclusive far edges.
				IntersectClipRect( hDC, aClipRectangle.X, aClipRectangle.Y, aClipRectangle.Right, aClipRectangle.Bottom );
			}

			// Draw rectangle
			IntPtr iOldPen = SelectObject(hDC, hPen);
			// Selecting the null brush leaves the interior untouched, so only the outline is
			// XORed.
			IntPtr iOldBrush = SelectObject(hDC, GetStockObject(NULL_BRUSH));
			Rectangle(hDC, aRectangle.X, aRectangle.Y, aRectangle.Right, aRectangle.Bottom );
			// The old pen and brush are put back before the pen is deleted, because a GDI object
			// should not be deleted while it is still selected into a device context.
			SelectObject(hDC, iOldBrush);
			SelectObject(hDC, iOldPen);
			DeleteObject(hPen);
			// GetHdc must be paired with ReleaseHdc before aGraphics can be used again.
			aGraphics.ReleaseHdc( hDC );
		}
	}
}
