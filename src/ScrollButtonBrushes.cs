using System.Drawing;

namespace quavono
{
	/// <summary>
	/// You can use this class to construct the different types of Brushes
	/// for ScrollButtons.  Of course, instead of using this class you can just
	/// create your own Brushes.
	/// </summary>
	public class ScrollButtonBrushes
	{
		/// <summary>
		/// Colour set read on every access, so brushes follow the current colours.
		/// </summary>
		private ScrollButtonColors _Colors;

		public ScrollButtonBrushes(ScrollButtonColors aScrollButtonColors)
		{
			_Colors = aScrollButtonColors;
		}

		/// <summary>
		/// Every getter returns a new SolidBrush for the current colour of that state.
		/// </summary>
		public Brush Fill
		{
			get{return(new SolidBrush(_Colors.Fill));}
		}

		public Brush HotFill
		{
			get{return(new SolidBrush(_Colors.HotFill));}
		}

		public Brush DisabledFill
		{
			get{return(new SolidBrush(_Colors.DisabledFill));}
		}

		public Brush DownFill
		{
			get{return(new SolidBrush(_Colors.DownFill));}
		}

		public Brush Arrow
		{
			get{return(new SolidBrush(_Colors.Arrow));}
		}

		public Brush HotArrow
		{
			get{return(new SolidBrush(_Colors.HotArrow));}
		}

		public Brush DisabledArrow
		{
			get{return(new SolidBrush(_Colors.DisabledArrow));}
		}

		public Brush DownArrow
		{
			get{return(new SolidBrush(_Colors.DownArrow));}
		}
	}
}
