/*
 * A painter for popup overlays whose Prepare, Paint and Cleanup do nothing, so nothing is drawn
 * with it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class PopupOverlayPainter : Painter
	{
		public override void Prepare(Graphics aGraphics, Control aControl)
		{
			
		}

		public override void Paint(Graphics aGraphics, Control aControl)
		{
			
		}
		
		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			
		}
	}
}
