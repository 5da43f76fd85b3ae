/*
 * Sets the drop-down accent to the value this variant uses for tool button fill.
 */
namespace quavono
{
	using System.Drawing;

	public class BlueXPThemeToolDropDownColors : ToolDropDownColors
	{
		public BlueXPThemeToolDropDownColors() : base()
		{
			ControlAccent = Color.FromArgb(236, 233, 216);
		}
	}
}
