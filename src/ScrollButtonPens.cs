using System.Drawing;

namespace quavono
{
	/// <summary>
	/// You can use this class to construct the different types of Pens
	/// for ScrollButtons.  Of course, instead of using this class you can just
	/// create your own Pens.
	/// </summary>
	public class ScrollButtonPens
	{
		/// <summary>
		/// Colour set read on every access, so pens use the current colours.
		/// </summary>
		private ScrollButtonColors _Colors;

		public ScrollButtonPens(ScrollButtonColors aScrollButtonColors)
		{
			_Colors = aScrollButtonColors;
		}

		/// <summary>
		/// Every getter returns a new one-pixel Pen for the current colour of that state.
		/// </summary>
		public Pen Border
		{
			get{return(new Pen(_Colors.Border));}
		}

		public Pen DownBorder
		{
			get{return(new Pen(_Colors.DownBorder));}
		}

		public Pen HotBorder
		{
			get{return(new Pen(_Colors.HotBorder));}
		}

		public Pen DisabledBorder
		{
			get{return(new Pen(_Colors.DisabledBorder));}
		}
	}
}
