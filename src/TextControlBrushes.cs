/*
 * Builds solid brushes for normal, hot and disabled text from a TextControlColors set. Every
 * property read creates a new SolidBrush from the current color.
 */
namespace quavono
{
	using System.Drawing;
	
	public class TextControlBrushes
	{
		private TextControlColors _Colors;
		
		public TextControlBrushes(TextControlColors aTextControlColors)
		{
			_Colors = aTextControlColors;
		}
		
		public System.Drawing.Brush Text
		{
			get{return new SolidBrush(_Colors.Text);}
		}
		
		public System.Drawing.Brush HotText
		{
			get{return new SolidBrush(_Colors.HotText);}
		}
		
		public System.Drawing.Brush DisabledText
		{
			get{return new SolidBrush(_Colors.DisabledText);}
		}
	}
}
