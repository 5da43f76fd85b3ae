using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace quavono
{
	/// <summary>
	/// Static helper that draws a one-pixel dotted line with the XOR raster op through GDI, so
	/// repeating the call with the same arguments removes it.
	/// </summary>
	public sealed class XORLine
	{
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
		private static extern bool MoveToEx(IntPtr hdc, int X, int Y, IntPtr lpPoint);

		[DllImport("gdi32.dll")]
		private static extern bool LineTo(IntPtr hdc, int X, int Y);

		[DllImport("gdi32.dll")]
		private static extern void IntersectClipRect(IntPtr hdc, int X1, int Y1, int X2, int Y2);

		private XORLine(){}

		static XORLine()
		{
			_PenStyle = PenStyle.PS_DOT;
		}

		public static void Draw(Graphics aGraphics, Point aPoint1, Point aPoint2, Rectangle aClipRectangle)
		{
			IntPtr hDC = aGraphics.GetHdc();
			IntPtr hPen = CreatePen(_PenStyle, 1, BLACK_PEN);
			SetROP2(hDC, R2_XORPEN);

			// Empty means no clipping, as in XORRectangle.
			if( aClipRectangle != System.Drawing.Rectangle.Empty )
			{
				IntersectClipRect( hDC, aClipRectangle.X, aClipRectangle.Y, aClipRectangle.Right, aClipRectangle.Bottom );
			}

			// Draw line; LineTo leaves out the end point itself.
			IntPtr iOldPen = SelectObject(hDC, hPen);
			MoveToEx(hDC, aPoint1.X, aPoint1.Y, IntPtr.Zero);
			LineTo(hDC, aPoint2.X, aPoint2.Y);
			// The pen is selected out before it is deleted, and every GetHdc needs a ReleaseHdc.
			SelectObject(hDC, iOldPen);
			DeleteObject(hPen);
			aGraphics.ReleaseHdc( hDC );
		}
	}
}
