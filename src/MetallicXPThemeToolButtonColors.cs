/*
 * Sets every tool button fill and border color for this variant. Each assignment goes through a
 * setter that calls TriggerChanged.
 */
namespace quavono
{
	using System.Drawing;

	public class MetallicXPThemeToolButtonColors : ToolButtonColors
	{
		public MetallicXPThemeToolButtonColors() : base()
		{
			// Normal and disabled fills share one value and down and locked fills share another.
			// Hot, selected and disabled borders share one color, while down and locked borders
			// share a second.
			Fill = Color.FromArgb(229, 228, 232);
			DisabledFill = Color.FromArgb(229, 228, 232);
			HotFill = Color.FromArgb(199, 199, 202);
			HotBorder = Color.FromArgb(169, 171, 181);
			DownFill = Color.FromArgb(210, 211, 216);
			DownBorder = Color.FromArgb(178, 180, 191);
			SelectedFill = Color.FromArgb(234, 235, 237);
			SelectedBorder = Color.FromArgb(169, 171, 181);
			LockedFill = Color.FromArgb(210, 211, 216);
			LockedBorder = Color.FromArgb(178, 180, 191);
			DisabledBorder = Color.FromArgb(169, 171, 181);
		}
	}
}
