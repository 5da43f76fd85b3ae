/*
 * Builds pens on demand from the accent, arrow and line colors of a DividerColors, in normal,
 * disabled, hot and drag forms. DownDividerPainter takes its accent pens from here.
 */
using System.Drawing;

namespace quavono
{
	public class DividerPens
	{
		private DividerColors _Colors;
		
		public DividerPens(DividerColors aDividerColors)
		{
			_Colors = aDividerColors;
		}
		
		public Pen Accent
		{
        	// Each read makes a new Pen one unit wide from the color current at that moment, so a
        	// color change appears on the next read.
        	get{return new Pen(_Colors.Accent);}
		}
		
		public Pen DisabledAccent
		{
        	get{return new Pen(_Colors.DisabledAccent);}
		}
		
		public Pen HotAccent
		{
        	get{return new Pen(_Colors.HotAccent);}
		}
		
		public Pen DragAccent
		{
        	get{return new Pen(_Colors.DragAccent);}
		}
		
		public Pen Arrow
		{
        	get{return new Pen(_Colors.Arrow);}
		}
		
		public Pen DisabledArrow
		{
        	get{return new Pen(_Colors.DisabledArrow);}
		}
		
		public Pen HotArrow
		{
        	get{return new Pen(_Colors.HotArrow);}
		}
		
		public Pen DragArrow
		{
        	get{return new Pen(_Colors.DragArrow);}
		}
		
		public Pen Line
		{
        	get{return new Pen(_Colors.Line);}
		}
		
		public Pen DisabledLine
		{
        	get{return new Pen(_Colors.DisabledLine);}
		}
		
		public Pen HotLine
		{
        	get{return new Pen(_Colors.HotLine);}
		}
		
		public Pen DragLine
		{
        	get{return new Pen(_Colors.DragLine);}
		}
	}
}
