/*
 * Sets every tool button fill and border color for this variant. Each assignment goes through a
 * setter that calls TriggerChanged.
 */
namespace quavono
{
	using System.Drawing;

	public class BlueXPThemeToolButtonColors : ToolButtonColors
	{
		public BlueXPThemeToolButtonColors() : base()
		{
			// Normal and disabled fills share one value and down and locked fills share another.
			// The hot, down, locked and selected borders all use the same color.
			Fill = Color.FromArgb(236, 233, 216);
			DisabledFill = Color.FromArgb(236, 233, 216);
			HotFill = Color.FromArgb(193, 210, 238);
			HotBorder = Color.FromArgb(49, 106, 197);
			DownFill = Color.FromArgb(152, 181, 226);
			DownBorder = Color.FromArgb(49, 106, 197);
			LockedFill = Color.FromArgb(152, 181, 226);
			LockedBorder = Color.FromArgb(49, 106, 197);
			SelectedFill = Color.FromArgb(225, 230, 232);
			SelectedBorder = Color.FromArgb(49, 106, 197);
			DisabledBorder = Color.FromArgb(197, 194, 184);
		}
	}
}
