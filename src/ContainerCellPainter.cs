/*
 * Paints a ContainerCell's background and one-pixel border from its ContainerCellColors. Prepare
 * caches the cell, its colors, a brush and pen factory and two zero-based rectangles. Paint fills
 * and then outlines using that cache, and Cleanup drops the references, so Paint must run between
 * Prepare and Cleanup. For both fill and border, the hot state wins when its flag is on; otherwise
 * the enabled or disabled color is used.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class ContainerCellPainter : Painter
	{
		private ContainerCell     _ContainerCell;
		private ContainerCellColors   _Colors;
		private ContainerCellBrushes  _Brushes;
		private ContainerCellPens     _Pens;
		private Rectangle         _FillRectangle;
		private Rectangle         _BorderRectangle;
		
		// Paint helpers

		protected void PaintFill(Graphics aGraphics)
		{
			// Hot takes priority even on a disabled cell. If ShowHotFill is off, control falls
			// through to the enabled or disabled case; for example, hot with ShowHotFill false,
			// enabled and ShowFill true paints the normal fill.
			if (IsHot && _Colors.ShowHotFill)
			{
				// A translucent hot fill is laid over the normal fill, so it blends with that fill
				// rather than with whatever lies beneath the cell.
				if (_Colors.ShowFill && IsTranslucent(_Colors.HotFill))
				{
					// The factory returns a new brush on each access, so each one is disposed here
					// after a single use.
					using (Brush brush = _Brushes.Fill)
					{
						aGraphics.FillRectangle(brush, _FillRectangle);
					}
				}

				using (Brush brush = _Brushes.HotFill)
				{
					aGraphics.FillRectangle(brush, _FillRectangle);
				}
			}
			else if (IsEnabled && _Colors.ShowFill)
			{
				using (Brush brush = _Brushes.Fill)
				{
					aGraphics.FillRectangle(brush, _FillRectangle);
				}
			}
			else if (IsDisabled && _Colors.ShowDisabledFill)
			{
				using (Brush brush = _Brushes.DisabledFill)
				{
					aGraphics.FillRectangle(brush, _FillRectangle);
				}
			}
		}

		protected void PaintBorder(Graphics aGraphics)
		{
			// Same priority as the fill but with no underlay: the border is one outline, drawn in
			// exactly one color or not at all.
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
			_ContainerCell      = (ContainerCell)aControl;
			_Colors         = _ContainerCell.Colors;
			
			_Brushes        = new ContainerCellBrushes(_Colors);
			_Pens           = new ContainerCellPens(_Colors);

			// The outline uses a rectangle separate from the fill one. Graphics.DrawRectangle with
			// a 1-pixel pen covers Width+1 by Height+1 pixels.
			_FillRectangle  = _ContainerCell.Bounds.AsZeroBasisRectangle;
			_BorderRectangle = _ContainerCell.Bounds.AsZeroBasisDrawRectangle;
		}

		public override void Paint(Graphics aGraphics, Control aControl)
		{
			PaintFill(aGraphics);
			PaintBorder(aGraphics);
		}

		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			_ContainerCell      = null;     
			_Colors         = null;
			_Brushes        = null;
			_Pens           = null;			
		}

		// Properties

		public bool IsEnabled
		{
			// The enabled state comes from ParentEnabled, and IsDisabled is its exact negation, so
			// one of the two always holds.
			get { return _ContainerCell.ParentEnabled; }
		}

		public bool IsDisabled
		{
			get { return !_ContainerCell.ParentEnabled; }
		}

		public bool IsHot
		{
			get { return _ContainerCell.IsHot; }
		}

		public ContainerCell ContainerCell
		{
			get { return _ContainerCell; }
		}

		public ContainerCellColors Colors
		{
			get { return _Colors; }
		}

		public ContainerCellBrushes PainterBrushes
		{
			get { return _Brushes; }
		}

		public ContainerCellPens PainterPens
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
