/*
 * Turns a TextButtonColors set into pens for each outline state and for the focus rectangle. Every
 * property builds a new Pen from the current color on each access, so a changed color shows up the
 * next time the pen is read.
 */
namespace quavono
{
	using System.Drawing;
	using System.Drawing.Drawing2D;
	
	public class TextButtonPens
	{
		private TextButtonColors _Colors;
		
		public TextButtonPens(TextButtonColors aTextButtonColors)
		{
			_Colors = aTextButtonColors;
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

		public Pen SelectedBorder
		{
			get{return new Pen(_Colors.SelectedBorder);}
		}
		
		public Pen LockedBorder
		{
			get{return new Pen(_Colors.LockedBorder);}
		}

		public Pen Focus
		{
			get
			{
				// The focus pen is dotted, with its dash pattern shifted by 2 along the line.
				Pen retval = new Pen(_Colors.Focus);
				retval.DashOffset = 2F;
				retval.DashStyle = DashStyle.Dot;
				return retval;
			}
		}
	}	
}
