/*
 * Supplies solid brushes for each tool button fill state from a ToolButtonColors set.
 * ToolButtonPainter reads them through its _Brushes field, and each access builds a new SolidBrush
 * from the color current at that moment.
 */
namespace quavono
{
	using System.Drawing;
	
	public class ToolButtonBrushes
	{
		private ToolButtonColors _Colors;
		
		public ToolButtonBrushes(ToolButtonColors aToolButtonColors)
		{
			_Colors = aToolButtonColors;
		}
		
		public System.Drawing.Brush Fill
		{
			get{return new SolidBrush(_Colors.Fill);}
		}
		
		public System.Drawing.Brush HotFill
		{
			get{return new SolidBrush(_Colors.HotFill);}
		}
		
		public System.Drawing.Brush DisabledFill
		{
			get{return new SolidBrush(_Colors.DisabledFill);}
		}
		
		public System.Drawing.Brush DownFill
		{
			get{return new SolidBrush(_Colors.DownFill);}
		}
	
		public System.Drawing.Brush LockedFill
		{
			get{return new SolidBrush(_Colors.LockedFill);}
		}
		
		public System.Drawing.Brush SelectedFill
		{
			get{return new SolidBrush(_Colors.SelectedFill);}
		}
	}
}
