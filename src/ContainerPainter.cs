/*
 * Paints a Container's background and one-pixel border from its ContainerColors. Prepare caches
 * the container, its colors, brush and pen factories and two zero-based rectangles. Paint fills
 * and then outlines from that cache, and Cleanup clears the references, so Paint only works
 * between Prepare and Cleanup. The hot state wins when its show flag is on; otherwise the enabled
 * or disabled color applies.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class ContainerPainter : Painter
	{
		private Container         _Container;
		private ContainerColors   _Colors;
		private ContainerBrushes  _Brushes;
		private ContainerPens     _Pens;
		private Rectangle         _FillRectangle;
		private Rectangle         _BorderRectangle;
		
		// Paint helpers

		protected void PaintFill(Graphics aGraphics)
		{
			// Hot wins even when disabled. If ShowHotFill is off, control falls through to the
			// enabled or disabled branch.
			if (IsHot && _Colors.ShowHotFill)
			{
				// A translucent hot fill is painted over the normal fill so that the two blend.
				if (_Colors.ShowFill && IsTranslucent(_Colors.HotFill))
				{
					aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
				}

				aGraphics.FillRectangle(_Brushes.HotFill, _FillRectangle);
			}
			else if (IsEnabled && _Colors.ShowFill)
			{
				aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
			}
			else if (IsDisabled && _Colors.ShowDisabledFill)
			{
				aGraphics.FillRectangle(_Brushes.DisabledFill, _FillRectangle);
			}
		}

		protected void PaintBorder(Graphics aGraphics)
		{
			// One outline in at most one color, with the same state priority as the fill.
			if (IsHot && _Colors.ShowHotBorder)
			{
				aGraphics.DrawRectangle(_Pens.HotBorder, _BorderRectangle);
			}
			else if (IsEnabled && _Colors.ShowBorder)
			{
				aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
			}			
			else if (IsDisabled && _Colors.ShowDisabledBorder)
			{
				aGraphics.DrawRectangle(_Pens.DisabledBorder, _BorderRectangle);
			}
		}		

		// Painter overrides

		public override void Prepare(Graphics aGraphics, Control aControl)
		{			
			// The cast throws unless the control is a Container.
			_Container      = (Container)aControl;
			_Colors         = _Container.Colors;
			
			_Brushes        = new ContainerBrushes(_Colors);
			_Pens           = new ContainerPens(_Colors);

			// The fill and the outline take separate rectangles from Bounds; DrawRectangle covers
			// Width+1 by Height+1 pixels.
			_FillRectangle  = _Container.Bounds.AsZeroBasisRectangle;
			_BorderRectangle = _Container.Bounds.AsZeroBasisDrawRectangle;
		}

		public override void Paint(Graphics aGraphics, Control aControl)
		{
			PaintFill(aGraphics);
			PaintBorder(aGraphics);
		}

		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			_Container      = null;     
			_Colors         = null;
			_Brushes        = null;
			_Pens           = null;			
		}

		// Properties

		public bool IsEnabled
		{
			// Enabled comes from ParentEnabled, and IsDisabled negates it, so exactly one of the
			// two holds.
			get { return _Container.ParentEnabled; }
		}

		public bool IsDisabled
		{
			get { return !_Container.ParentEnabled; }
		}

		public bool IsHot
		{
			get { return _Container.IsHot; }
		}

		public Container Container
		{
			get { return _Container; }
		}

		public ContainerColors Colors
		{
			get { return _Colors; }
		}

		public ContainerBrushes PainterBrushes
		{
			get { return _Brushes; }
		}

		public ContainerPens PainterPens
		{
			get { return _Pens; }
		}

		public Rectangle FillRectangle
		{
			get { return _FillRectangle; }
		}

		public Rectangle BorderRectangle
		{
			get { return _BorderRectangle; }
		}
	}
}
