/*
 * Makes outline pens for each tool button border state from a ToolButtonColors set. Every property
 * read returns a new Pen built from the current color. It has no focus pen, unlike TextButtonPens.
 */
namespace quavono
{
	using System.Drawing;
	
	public class ToolButtonPens
	{
		private ToolButtonColors _Colors;
		
		public ToolButtonPens(ToolButtonColors aToolButtonColors)
		{
			_Colors = aToolButtonColors;
		}

		public Pen Border
		{
			get{return new Pen(_Colors.Border);}
		}
		
		public Pen DownBorder
		{
			get{return new Pen(_Colors.DownBorder);}
		}
		
		public Pen HotBorder
		{
			get{return new Pen(_Colors.HotBorder);}
		}
		
		public Pen DisabledBorder
		{
			get{return new Pen(_Colors.DisabledBorder);}
		}
		
		public Pen LockedBorder
		{
			get{return new Pen(_Colors.LockedBorder);}
		}
		
		public Pen SelectedBorder
		{
			get{return new Pen(_Colors.SelectedBorder);}
		}
	}	
}
