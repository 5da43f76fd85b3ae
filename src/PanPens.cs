/*
 * Makes a new Pen from the stored PanColors on every property read, so a pen follows colour
 * changes made after construction and is disposed by the caller.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
	public class PanPens
	{
		private PanColors _Colors;
		
		public PanPens(PanColors aPanColors)
		{
			_Colors = aPanColors;
		}
		
		public Pen Border
		{
			get
			{
				return new Pen(_Colors.Border);
			}
		}
		
		public Pen HotBorder
		{
			get
			{
				return new Pen(_Colors.HotBorder);
			}
		}
		
		public Pen DisabledBorder
		{
			get
			{
				return new Pen(_Colors.DisabledBorder);
			}
		}
	}
}
