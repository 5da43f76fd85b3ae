/*
 * Sets black text for both normal and hot states, so hot text matches normal text, plus one
 * disabled text color.
 */
namespace quavono
{
	using System.Drawing;

	public class HomesteadXPThemeTextControlColors : TextControlColors
	{
		public HomesteadXPThemeTextControlColors() : base()
		{
			Text = Color.Black;
			DisabledText = Color.FromArgb(197, 194, 184);
			HotText = Color.Black;
		}
	}
}
