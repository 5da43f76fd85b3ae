/*
 * Win32 interop: RECT and WINDOWPOS laid out in sequence for marshalling, and a helper that
 * scrolls pixels within a Graphics object's device context by calling user32 ScrollDC.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace quavono
{
	[StructLayout(LayoutKind.Sequential)]
	public struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;

		/// <summary>
		/// Width and Height come from the edges: left 10 and right 40 give Width 30.
		/// </summary>
		public int Width
		{
			get {return right - left;}
		}

		public int Height
		{
			get {return bottom - top;}
		}

		public override string ToString()
		{
			return "Left = " + left + " Top " + top + " Right = " + right + " Bottom = " + bottom;
		}

		/// <summary>
		/// Copies a Rectangle's edges; Rectangle(10, 20, 30, 40) gives left 10, top 20, right 40,
		/// bottom 60.
		/// </summary>
		public void Convert(Rectangle aRectangle)
		{
			left = aRectangle.Left;
			top = aRectangle.Top;
			right = aRectangle.Right;
			bottom = aRectangle.Bottom;
		}
	}

	public sealed class DCScroller
	{
		[DllImport("user32.dll")]
		static extern int ScrollDC
		(
			IntPtr hdc,          // handle of device context
			int dx,              // horizontal scroll amount
			int dy,              // vertical scroll amount
			ref RECT lprcScroll, // address of structure with scroll rectangle
			ref RECT lprcClip,   // address of structure with clipping rectangle
			IntPtr hrgnUpdate,   // handle of update region
			out RECT lprcUpdate  // address of structure for update rectangle
		);

		public static void ScrollDC(Graphics aGraphics, int aX, int aY, Rectangle aArea, Rectangle aClip)
		{
			// The HDC is released in finally because the Graphics cannot be drawn on again until
			// ReleaseHdc is called.
			IntPtr lHdc = aGraphics.GetHdc();
			try
			{
				RECT lRedrawRect = new RECT();
				lRedrawRect.Convert(Rectangle.Empty);

				RECT lScrollRect = new RECT();
				lScrollRect.Convert(aArea);

				RECT lClipRect = new RECT();
				lClipRect.Convert(aClip);

				// A zero region handle asks for no update region; the update rectangle returned is
				// not used.
				IntPtr lUpdateRegion = IntPtr.Zero;
				ScrollDC(lHdc, aX, aY, ref lScrollRect, ref lClipRect, lUpdateRegion, out lRedrawRect);
			}
			finally
			{
				aGraphics.ReleaseHdc(lHdc);
			}
		}
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct WINDOWPOS
	{
		public IntPtr hWnd;
		public IntPtr ZOrderWindowHandle;
		public int X;
		public int Y;
		public int Width;
		public int Height;
		public uint Flags;

		public override string ToString()
		{
			return "X = " + X + " Y = " + Y + " Width = " + Width + " Height = " + Height;
		}
	}
}
