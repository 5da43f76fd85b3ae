/*
 * Wraps a ScrollThumbColors instance and creates a new one-pixel pen for the thumb border or
 * accent in each state. The color is read at the moment of each call.
 */
using System.Drawing;

namespace quavono
{
	public class ScrollThumbPens
	{
		/// <summary>
		/// Shared by reference with the caller, so color edits show in pens made later.
		/// </summary>
		private ScrollThumbColors _Colors;
		
		public ScrollThumbPens(ScrollThumbColors aScrollThumbColors)
		{
			_Colors = aScrollThumbColors;
		}
		
		public Pen Border
		{
			get { return new Pen(_Colors.Border); }
		}

		public Pen DownBorder
		{
			get { return new Pen(_Colors.DownBorder); }
		}

		public Pen HotBorder
		{
			get { return new Pen(_Colors.HotBorder); }
		}

		public Pen DisabledBorder
		{
			get { return new Pen(_Colors.DisabledBorder); }
		}

		public Pen Accent
		{
			get { return new Pen(_Colors.Accent); }
		}

		public Pen DownAccent
		{
			get { return new Pen(_Colors.DownAccent); }
		}

		public Pen HotAccent
		{
			get { return new Pen(_Colors.HotAccent); }
		}

		public Pen DisabledAccent
		{
			get { return new Pen(_Colors.DisabledAccent); }
		}
	}
}
