using System.Drawing;

namespace quavono
{
	/// <summary>
	/// You can use this class to construct the different types of Pens
	/// for ScrollBars.  Of course, instead of using this class you can just
	/// create your own Pens.
	/// </summary>
	public class ScrollBarPens
	{
		/// <summary>
		/// Colour set read each time a pen is built, so pens follow the colours as they are at the
		/// moment of the call.
		/// </summary>
		private ScrollBarColors _Colors;

		public ScrollBarPens(ScrollBarColors aScrollBarColors)
		{
			_Colors = aScrollBarColors;
		}

		/// <summary>
		/// Every read returns a new one-pixel Pen in the current accent colour.
		/// </summary>
		public Pen RunnerAccent
		{
			get{return(new Pen(_Colors.RunnerAccent));}
		}

		public Pen DisabledRunnerAccent
		{
			get{return(new Pen(_Colors.DisabledRunnerAccent));}
		}
	}
}
