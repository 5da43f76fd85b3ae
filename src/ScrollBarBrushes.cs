using System.Drawing;

namespace quavono
{
	/// <summary>
	/// You can use this class to construct the different types of Brushes
	/// for ScrollBars.  Of course, instead of using this class you can just
	/// create your own Brushes.
	/// </summary>
	public class ScrollBarBrushes
	{
		/// <summary>
		/// Colour set read each time a brush is built, so later colour changes show up in the next
		/// brush handed out.
		/// </summary>
		private ScrollBarColors _Colors;

		public ScrollBarBrushes(ScrollBarColors aScrollBarColors)
		{
			_Colors = aScrollBarColors;
		}

		/// <summary>
		/// Each get builds a new SolidBrush from the current colour. Callers get a fresh brush on
		/// every read and are the ones holding it afterwards.
		/// </summary>
		public Brush Runner
		{
			get{return(new SolidBrush(_Colors.Runner));}
		}

		public Brush DisabledRunner
		{
			get{return(new SolidBrush(_Colors.DisabledRunner));}
		}

		public Brush RunnerMargin
		{
			get{return(new SolidBrush(_Colors.RunnerMargin));}
		}

		public Brush DisabledRunnerMargin
		{
			get{return(new SolidBrush(_Colors.DisabledRunnerMargin));}
		}

		public Brush Stop
		{
			get{return(new SolidBrush(_Colors.Stop));}
		}

		public Brush HotStop
		{
			get{return(new SolidBrush(_Colors.HotStop));}
		}

		public Brush DisabledStop
		{
			get{return(new SolidBrush(_Colors.DisabledStop));}
		}
	}
}
