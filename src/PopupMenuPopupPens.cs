/*
 * Makes a new Pen for the border or image-strip colour on each read, using the colours held at
 * that moment.
 */
using System.Drawing;

namespace quavono
{
	public class PopupMenuPopupPens
	{
		private PopupMenuPopupColors _Colors;
		
		public PopupMenuPopupPens(PopupMenuPopupColors aPopupMenuPopupColors)
		{
			_Colors = aPopupMenuPopupColors;
		}
		
		public Pen Border
		{
			get
			{
				return new Pen(_Colors.Border);
			}
		}
		
		public Pen ImageStrip
		{
			get
			{
				return new Pen(_Colors.ImageStrip);
			}
		}
	}
}
