/*
 * Sets every tool button fill and border color for this variant. Each assignment goes through a
 * setter that calls TriggerChanged.
 */
namespace quavono
{
	using System.Drawing;

	public class HomesteadXPThemeToolButtonColors : ToolButtonColors
	{
		public HomesteadXPThemeToolButtonColors() : base()
		{
			// Normal and disabled fills share one value and down and locked fills share another.
			// The hot, down, selected and locked borders all use the same color.
			Fill = Color.FromArgb(236, 233, 216);
			DisabledFill = Color.FromArgb(236, 233, 216);
			HotFill = Color.FromArgb(206, 209, 195);
			HotBorder = Color.FromArgb(147, 160, 112);
			DownFill = Color.FromArgb(201, 208, 184);
			DownBorder = Color.FromArgb(147, 160, 112);
			SelectedFill = Color.FromArgb(234, 235, 223);
			SelectedBorder = Color.FromArgb(147, 160, 112);
			LockedFill = Color.FromArgb(201, 208, 184);
			LockedBorder = Color.FromArgb(147, 160, 112);
			DisabledBorder = Color.FromArgb(197, 194, 184);
		}
	}
}
