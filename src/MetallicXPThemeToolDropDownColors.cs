/*
 * Sets the drop-down accent to the same value this variant uses for tool button fill.
 */
namespace quavono
{
	using System.Drawing;

	public class MetallicXPThemeToolDropDownColors : ToolDropDownColors
	{
		public MetallicXPThemeToolDropDownColors() : base()
		{
			ControlAccent = Color.FromArgb(229, 228, 232);
		}
	}
}
