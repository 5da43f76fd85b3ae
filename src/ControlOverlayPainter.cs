/*
 * Fills a ControlOverlay's whole zero-based area with its Fill color when ShowFill is on. Prepare
 * caches the overlay, its colors, a brush factory and the rectangle. Paint uses that cache, and
 * Cleanup clears the references, so Paint must run between Prepare and Cleanup.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class ControlOverlayPainter : Painter
	{
		private ControlOverlay         _ControlOverlay;
		private ControlOverlayColors   _Colors;
		private ControlOverlayBrushes  _Brushes;

		private Rectangle              _FillRectangle;

		public override void Prepare(Graphics aGraphics, Control aControl)
		{
			// The cast throws unless the control is a ControlOverlay.
			_ControlOverlay  = (ControlOverlay)aControl;
			_Colors          = _ControlOverlay.Colors;
			_Brushes         = new ControlOverlayBrushes(_Colors);

			_FillRectangle   = _ControlOverlay.Bounds.AsZeroBasisRectangle;
		}

		public override void Paint(Graphics aGraphics, Control aControl)
		{
			PaintFill(aGraphics);
		}

		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			_ControlOverlay  = null;
			_Colors          = null;
			_Brushes         = null;
		}

		// Paint helpers.

		private void PaintFill(Graphics aGraphics)
		{
			// With ShowFill off, nothing is drawn and the overlay leaves what lies below
			// untouched.
			if (_Colors.ShowFill)
			{
				aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
			}
		}

		// Properties

		public ControlOverlay ControlOverlay
		{
			get { return _ControlOverlay; }
		}

		public ControlOverlayColors Colors
		{
			get { return _Colors; }
		}

		public ControlOverlayBrushes Brushes
		{
			get { return _Brushes; }
		}

		public Rectangle FillRectangle
		{
			get { return _FillRectangle; }
		}		
	}
}
