/*
 * Sets black normal text, navy hot text and one fixed disabled text color over the base defaults.
 */
namespace quavono
{
	using System.Drawing;
	
	public class BlueXPThemeTextControlColors : TextControlColors
	{
		public BlueXPThemeTextControlColors() : base()
		{
			Text = Color.Black;
			DisabledText = Color.FromArgb(197, 194, 184);
			HotText = Color.Navy;
		}
	}
}
