using System.Drawing;

namespace quavono
{
	/// <summary>
	/// You can use this class to construct the different types of Brushes
	/// for ScrollBoxes.  Of course, instead of using this class you can just
	/// create your own Brushes.
	/// </summary>
	public class ScrollBoxBrushes
	{
		/// <summary>
		/// Colour set read on every access, so brushes follow the current DeadArea colour.
		/// </summary>
		private ScrollBoxColors _Colors;

		public ScrollBoxBrushes(ScrollBoxColors aScrollBoxColors)
		{
			_Colors = aScrollBoxColors;
		}

		/// <summary>
		/// Returns a new SolidBrush on each read.
		/// </summary>
		public Brush DeadArea
		{
			get{return(new SolidBrush(_Colors.DeadArea));}
		}
	}
}
