/*
 * Turns each color of a DividerColors into a SolidBrush on demand, for the fill, line, arrow and
 * accent in their normal, disabled, drag and hot forms. DownDividerPainter reads these when it
 * paints fills, lines, accent strips and arrows.
 */
using System.Drawing;

namespace quavono
{ 
	public class DividerBrushes
	{
		/// <summary>
		/// This object is shared with whoever built this one, and nothing is cached here, so a
		/// color changed on it shows up in the next brush read.
		/// </summary>
		private DividerColors _Colors;
	
		public DividerBrushes(DividerColors aDividerColors)
		{
			_Colors = aDividerColors;
		}
			
		public Brush Fill
		{
        	// Each read constructs a new SolidBrush from the color held at that moment, so two
        	// reads never return the same object.
        	get{return new SolidBrush(_Colors.Fill);}
		}
		
		public Brush DisabledFill
		{
        	get{return new SolidBrush(_Colors.DisabledFill);}
		}
		
		public Brush DragFill
		{
        	get{return new SolidBrush(_Colors.DragFill);}
		}
		
		public Brush HotFill
		{
        	get{return new SolidBrush(_Colors.HotFill);}
		}
		
		public Brush Line
		{
        	get{return new SolidBrush(_Colors.Line);}
		}
		
		public Brush DisabledLine
		{
        	get{return new SolidBrush(_Colors.DisabledLine);}
		}
		
		public Brush DragLine
		{
        	get{return new SolidBrush(_Colors.DragLine);}
		}
		
		public Brush HotLine
		{
        	get{return new SolidBrush(_Colors.HotLine);}
		}
		
		public Brush Arrow
		{
        	get{return new SolidBrush(_Colors.Arrow);}
		}
		
		public Brush DisabledArrow
		{
        	get{return new SolidBrush(_Colors.DisabledArrow);}
		}
		
		public Brush DragArrow
		{	
           	get{return new SolidBrush(_Colors.DragArrow);}
		}
		
		public Brush HotArrow
		{
        	get{return new SolidBrush(_Colors.HotArrow);}
		}
		
		public Brush Accent
		{
        	get{return new SolidBrush(_Colors.Accent);}
		}
		
		public Brush DisabledAccent
		{
        	get{return new SolidBrush(_Colors.DisabledAccent);}
		}
		
		public Brush DragAccent
		{	
           	get{return new SolidBrush(_Colors.DragAccent);}
		}
		
		public Brush HotAccent
		{
        	get{return new SolidBrush(_Colors.HotAccent);}
		}
	}
}
