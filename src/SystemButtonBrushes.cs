/*
 * Hands out a new SolidBrush per read for a system button's fill, text, disabled text and text
 * shadow, built from the current SystemButtonColors values.
 */
using System.Drawing;

namespace quavono
{
	public class SystemButtonBrushes
	{
		private SystemButtonColors _Colors;
		
		public SystemButtonBrushes(SystemButtonColors aSystemButtonColors)
		{
			_Colors = aSystemButtonColors;
		}

		public Brush Fill
		{
			get { return new SolidBrush(_Colors.Fill); }
		}

		public Brush Text
		{
			get { return new SolidBrush(_Colors.Text); }
		}

		public Brush DisabledText
		{
			get { return new SolidBrush(_Colors.DisabledText); }
		}

		public Brush DisabledTextShadow
		{
			get { return new SolidBrush(_Colors.DisabledTextShadow); }
		}
	}
}
