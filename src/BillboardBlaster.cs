/*
 * Shows a control briefly over what is already painted and later puts the covered pixels back.
 * ShowBillboard saves the offscreen area under the control into a snapshot, paints the control
 * into the offscreen bitmap and copies that area to the form. HideBillboard draws the snapshot
 * back into the offscreen bitmap and copies its bounds to the form. The single _SnapShot field
 * links the two calls, so Hide restores whatever the latest Show captured.
 */
namespace quavono
{
	using System.Drawing;
	using System.Drawing.Imaging;

	public class BillboardBlaster : Blaster
	{
		private SnapShot _SnapShot;

		public BillboardBlaster(Bitmap aOffscreen, BooleanStateCounter aLocked, CacheMode aCacheMode) : base(aOffscreen, aLocked, aCacheMode)
		{
		}

		private SnapShot TakeSnapShot(Control aControl)
		{
			SnapShot result = null;
			Rectangle formBounds = aControl.CalculatedBounds.FormScrolledClipped.AsRectangle;

			// A fully clipped control, with zero width or height, gives a null snapshot, and
			// HideBillboard then skips the restore.
			if (formBounds.Width > 0 && formBounds.Height > 0)
			{
				Bitmap bitmap = new Bitmap(formBounds.Width, formBounds.Height, PixelFormat.Format32bppPArgb);
				BlastOffscreenToBitmap(bitmap, formBounds);
				result = new SnapShot(bitmap, formBounds, aControl);
			}

			return result;
		}

		private void RestoreSnapShot(SnapShot aSnapShot)
		{
			using (Graphics graphics = Graphics.FromImage(Offscreen))
			{
				graphics.DrawImage(aSnapShot.Bitmap, aSnapShot.Bounds, 0, 0, aSnapShot.Bounds.Width, aSnapShot.Bounds.Height, GraphicsUnit.Pixel);
			}
		}

		public void ShowBillboard(Control aControl)
		{
			if (!Locked && aControl.Visible)
			{
				// Locked is released in the finally block even if painting throws.
				Locked = true;
				try
				{
					PaintLog.ShowControl(aControl);

					_SnapShot = TakeSnapShot(aControl);

					using (Graphics graphics = Graphics.FromImage(Offscreen))
					{
						InPlacePaintTube paintTube = new InPlacePaintTube(aControl);
						paintTube.Paint(graphics);
					}

					BlastOffscreenToForm(aControl.CalculatedBounds.FormScrolledClipped.AsRectangle);
				}
				finally
				{
					Locked = false;
				}
			}
		}

		public void HideBillboard(Control aControl)
		{
			if (!Locked)
			{
				if (_SnapShot != null)
				{
					PaintLog.HideControl(aControl);

					RestoreSnapShot(_SnapShot);
					BlastOffscreenToForm(_SnapShot.Bounds);
				}
			}
		}
	}
}
