/*
 * Sets the corner colors a scroll box paints in the Metallic scheme, and when applied gives both
 * of the box's scroll bars a new Metallic scroll bar color set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class MetallicXPThemeScrollBoxColors : ScrollBoxColors
	{
		public MetallicXPThemeScrollBoxColors()
		{
			DeadArea = Color.FromArgb(229, 228, 232);
			DeadAreaAccent = Color.FromArgb(169, 171, 181);
		}

		#region Overridings

		public override void Apply(Control aControl)
		{
			// The cast throws if the control is not a ScrollBox.
			ScrollBox sb = (ScrollBox)aControl;
			sb.VerticalScrollBar.Colors = new MetallicXPThemeScrollBarColors();
			sb.HorizontalScrollBar.Colors = new MetallicXPThemeScrollBarColors();
		}

		#endregion
	}
}
