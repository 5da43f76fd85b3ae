using System.Drawing;

namespace quavono
{
	/// <summary>
	/// You can use this class to construct the different types of Pens
	/// for ScrollBoxes.  Of course, instead of using this class you can just
	/// create your own Pens.
	/// </summary>
	public class ScrollBoxPens
	{
		/// <summary>
		/// Colour set read on every access, so pens use whatever colours are current.
		/// </summary>
		private ScrollBoxColors _Colors;

		public ScrollBoxPens(ScrollBoxColors aScrollBoxColors)
		{
			_Colors = aScrollBoxColors;
		}

		/// <summary>
		/// Each border and accent getter returns a new one-pixel Pen.
		/// </summary>
		public Pen DeadAreaAccent
		{
			get{return(new Pen(_Colors.DeadAreaAccent));}
		}

		public Pen Border
		{
			get{return(new Pen(_Colors.Border));}
		}

		public Pen DisabledBorder
		{
			get{return(new Pen(_Colors.DisabledBorder));}
		}
	}
}
