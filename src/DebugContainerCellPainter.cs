/*
 * Draws a diagnostic view of a ContainerCell: its fill over white, numbers taken from its bounds,
 * edge strips showing which dimensions are fixed, and its name in the middle. Prepare caches the
 * cell and its bounds, Paint draws from that cache, and Cleanup clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class DebugContainerCellPainter : Painter
	{
		private ContainerCell _Cell;
		private Bounds       _Bounds;
		private HeightHardness _HeightHardness;
		private WidthHardness _WidthHardness;

		public override void Prepare(Graphics aGraphics, Control aControl)
		{
			_Cell                  = (ContainerCell)aControl;
			_Bounds                = aControl.Bounds;
			_HeightHardness        = _Cell.HeightHardness;
			_WidthHardness         = _Cell.WidthHardness;
		}

		public override void Paint(Graphics aGraphics, Control aControl)
		{
			// White goes down first, so a translucent cell fill shows over a known background.
			aGraphics.FillRectangle(Brushes.White, _Bounds.AsZeroBasisRectangle);

			ContainerCellBrushes brushes = new ContainerCellBrushes(_Cell.Colors);

			aGraphics.FillRectangle(brushes.Fill, _Bounds.AsZeroBasisRectangle);

			Font  font  = TackleBox.Fonts.LargeFont;
			Brush brush = Brushes.Black;
    
			// Left value.

			if (_Bounds.Left != 0)
			{
				// Writes Bounds.Left 8 pixels from the left edge, centered vertically. Like the
				// other three values, it is skipped when zero.
				String leftValueString = _Bounds.Left.ToString();
				// Centering uses integer division: a Height of 50 and a text height of 15 give y =
				// 35 / 2 = 17.
				int leftContainerValueHeight = (int)Math.Ceiling(aGraphics.MeasureString(leftValueString, font).Height);
				aGraphics.DrawString(leftValueString, font, brush, 
					8f, (float)((_Bounds.Height - leftContainerValueHeight) / 2));
			}

			// Top value.

			if (_Bounds.Top != 0)
			{
				// Writes Bounds.Top centered horizontally, 8 pixels below the top edge.
				String topValueString = _Bounds.Top.ToString();
				int topValueRightWidth = (int)Math.Ceiling(aGraphics.MeasureString(topValueString, font).Width);
				aGraphics.DrawString(topValueString, font, brush, 
					(float)((_Bounds.Width - topValueRightWidth) / 2), 8f);
			}

			// Right value.

			if (_Bounds.Width != 0)
			{
				// This block writes Width, centered horizontally, 8 pixels above the bottom edge.
				String rightValueString = _Bounds.Width.ToString();
				SizeF rightValueSizeF = aGraphics.MeasureString(rightValueString, font);
				Size rightValueSize = new Size((int)Math.Ceiling(rightValueSizeF.Width), (int)Math.Ceiling(rightValueSizeF.Height));
				aGraphics.DrawString(rightValueString, font, brush,
					(float)((_Bounds.Width - rightValueSize.Width) / 2),
					(float)(_Bounds.Height - rightValueSize.Height) - 8);
			}

			// Bottom value.

			if (_Bounds.Height != 0)
			{
				// This block writes Height 8 pixels in from the right edge, centered vertically.
				String bottomValueString = _Bounds.Height.ToString();
				SizeF bottomValueSizeF = aGraphics.MeasureString(bottomValueString, font);
				Size bottomValueSize = new Size((int)Math.Ceiling(bottomValueSizeF.Width), (int)Math.Ceiling(bottomValueSizeF.Height));
				aGraphics.DrawString(bottomValueString, font, brush,
					(float)(_Bounds.Width - bottomValueSize.Width) - 8,
					(float)((_Bounds.Height - bottomValueSize.Height) / 2));
			}

			// Lock outlines.

			Bounds containerBounds = new Bounds(_Bounds.AsZeroBasisRectangle);
			Bounds boundsBounds    = new Bounds(_Bounds.AsZeroBasisRectangle);

			// The 8-pixel inset gives the x where the right strip starts and the y where the
			// bottom strip starts. All four strips are 8 pixels thick.
			boundsBounds.Inflate(-8, -8);

			// Black at alpha 156 darkens a strip over the ControlLight base to mark a fixed
			// dimension.
			Brush lockOutlineBrush = new SolidBrush(Color.FromArgb(156, Color.Black));
			Rectangle leftLine     = new Rectangle(Point.Empty, new Size(8, _Bounds.Height));
			Rectangle rightLine    = new Rectangle(new Point(boundsBounds.Right, 0), new Size(8, _Bounds.Height));
			Rectangle topLine      = new Rectangle(Point.Empty, new Size(_Bounds.Width, 8));
			Rectangle bottomLine   = new Rectangle(new Point(0, boundsBounds.Bottom), new Size(_Bounds.Width, 8));

			Brush borderBrush = SystemBrushes.ControlLight;

			// Every strip first gets the ControlLight base, so sides that are not fixed still show
			// a frame.
			aGraphics.FillRectangle(borderBrush, leftLine);
			aGraphics.FillRectangle(borderBrush, rightLine);
			aGraphics.FillRectangle(borderBrush, topLine);
			aGraphics.FillRectangle(borderBrush, bottomLine);

			aGraphics.FillRectangle(borderBrush, leftLine);
			aGraphics.FillRectangle(borderBrush, rightLine);
			aGraphics.FillRectangle(borderBrush, topLine);
			aGraphics.FillRectangle(borderBrush, bottomLine);

		
			// HardWidth darkens the left and right strips, and HardHeight below darkens the top
			// and bottom ones.
			if (_Cell.HardWidth)
			{
				aGraphics.FillRectangle(lockOutlineBrush, leftLine);
				aGraphics.FillRectangle(lockOutlineBrush, rightLine);
			}
			
			if (_Cell.HardHeight)
			{
				aGraphics.FillRectangle(lockOutlineBrush, topLine);
				aGraphics.FillRectangle(lockOutlineBrush, bottomLine);
			}

			// The name is centered in the whole cell on a single line, with no wrapping.
			StringFormat format = new StringFormat();
			format.FormatFlags = StringFormatFlags.NoWrap;
			format.LineAlignment = StringAlignment.Center;
			format.Alignment = StringAlignment.Center;			
			aGraphics.DrawString(_Cell.Name, font, brush, _Bounds.AsZeroBasisRectangle, format);				
		}

		/// <summary>
		/// Drops both cached references, so Paint needs a fresh Prepare after this.
		/// </summary>
		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			_Cell                  = null;
			_Bounds                = null;
		}
	}
}
