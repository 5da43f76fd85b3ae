/*
 * Sets the drop-down accent to the same value this variant uses for tool button fill.
 */
namespace quavono
{
	using System.Drawing;

	public class HomesteadXPThemeToolDropDownColors : ToolDropDownColors
	{
		public HomesteadXPThemeToolDropDownColors() : base()
		{
			ControlAccent = Color.FromArgb(236, 233, 216);
		}
	}
}
