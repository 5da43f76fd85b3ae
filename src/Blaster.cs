/*
 * Copies pixels between a shared offscreen bitmap, scratch bitmaps and the form window. The
 * creator supplies the offscreen bitmap, the lock object and the cache mode. Form must be set
 * before a method that targets the form runs with caching off. When the cache mode is on, each
 * method that targets the form only records the target rectangle with the cache mode and draws
 * nothing.
 */
namespace quavono
{
	using System.Drawing;
	using System.Drawing.Imaging;

	public class Blaster
	{
		private Form _Form;
		private System.Drawing.Bitmap _Offscreen;
		private BooleanStateCounter _Locked;
		private CacheMode _CacheMode;

		public Blaster(System.Drawing.Bitmap aOffscreen, BooleanStateCounter aLocked, CacheMode aCacheMode)
		{
			_Offscreen = aOffscreen;
			_Locked = aLocked;
			_CacheMode = aCacheMode;
		}

		public CacheMode CacheMode
		{
			get
			{
				return _CacheMode;
			}
		}
		public Form Form
		{
			get
			{
				return _Form;
			}
			set
			{
				_Form = value;
			}
		}
		/// <summary>
		/// Reads and writes go through the lock object passed in, so all blasters built with the
		/// same object share this state.
		/// </summary>
		public bool Locked
		{
			get
			{
				return _Locked.Value;
			}
			set
			{
				_Locked.Value = value;
			}
		}
		protected Bitmap Offscreen
		{
			get
			{
				return _Offscreen;
			}
		}

		protected void BlastBitmapToForm(Bitmap aBitmap, Rectangle aFormBounds)
		{
			if (_CacheMode.On)
			{
				_CacheMode.Add(aFormBounds);
				return;
			}

			using (Graphics formGraphics = _Form.WindowsForm.CreateGraphics())
			{
				// The scratch bitmap holds only this area, starting at its own origin, so the
				// source keeps the size but moves to (0,0). For example, form bounds
				// (40,10,100,20) read bitmap pixels (0,0,100,20).
				Rectangle bitmapBounds = aFormBounds;
				bitmapBounds.Location = Point.Empty;
				formGraphics.DrawImage(aBitmap, aFormBounds, bitmapBounds, GraphicsUnit.Pixel);
			}
		}

		protected void BlastBitmapToForm(Bitmap aBitmap, Rectangle aFormBounds, Point aSourceLocation)
		{
			if (_CacheMode.On)
			{
				_CacheMode.Add(aFormBounds);
				return;
			}

			using (Graphics formGraphics = _Form.WindowsForm.CreateGraphics())
			{
				Rectangle bitmapBounds = aFormBounds;
				bitmapBounds.Location = aSourceLocation;
				formGraphics.DrawImage(aBitmap, aFormBounds, bitmapBounds, GraphicsUnit.Pixel);
			}
		}

		protected void BlastOffscreenToBitmap(Bitmap aBitmap, Rectangle aFormBounds)
		{
			using (Graphics graphics = Graphics.FromImage(aBitmap))
			{
				// Copies the offscreen region aFormBounds into the top-left corner of the bitmap
				// at the same pixel size.
				graphics.DrawImage(_Offscreen, 0, 0, aFormBounds, GraphicsUnit.Pixel);
			}
		}

		protected void BlastOffscreenToBitmap(Bitmap aBitmap, Point aLocation, Rectangle aFormBounds)
		{
			using (Graphics graphics = Graphics.FromImage(aBitmap))
			{
				graphics.DrawImage(_Offscreen, aLocation.X, aLocation.Y, aFormBounds, GraphicsUnit.Pixel);
			}
		}

		protected void BlastOffscreenToForm(Rectangle aFormBounds)
		{
			PaintLog.BlastOffscreenToForm(aFormBounds);

			if (_CacheMode.On)
			{
				_CacheMode.Add(aFormBounds);
				return;
			}

			using (Graphics formGraphics = _Form.WindowsForm.CreateGraphics())
			{
				// The same rectangle serves as source and destination, so offscreen pixel
				// coordinates line up with form coordinates.
				formGraphics.DrawImage(_Offscreen, aFormBounds, aFormBounds, GraphicsUnit.Pixel);
			}
		}

		protected void BlastOffscreenToForm(Rectangle aFormBounds, Rectangle aSourceBounds)
		{
			if (_CacheMode.On)
			{
				_CacheMode.Add(aFormBounds);
				return;
			}

			using (Graphics formGraphics = _Form.WindowsForm.CreateGraphics())
			{
				formGraphics.DrawImage(_Offscreen, aFormBounds, aSourceBounds, GraphicsUnit.Pixel);
			}
		}
	}
}
