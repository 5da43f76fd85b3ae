/*
 * Builds a new solid brush from the current fill colour on each read; the caller disposes it.
 */
using System.Drawing;

namespace quavono
{
	public class PopupMenuPopupBrushes
	{
		private PopupMenuPopupColors _Colors;
		
		public PopupMenuPopupBrushes(PopupMenuPopupColors aPopupMenuPopupColors)
		{
			_Colors = aPopupMenuPopupColors;
		}
		
		public Brush Fill
		{
			get
			{
				return new SolidBrush(_Colors.Fill);
			}
		}
	}
}
