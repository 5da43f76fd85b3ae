/*
 * Sets the corner colors a scroll box paints in this blue scheme, and when applied gives each of
 * the box's two scroll bars a new blue scroll bar color set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class BlueXPThemeScrollBoxColors : ScrollBoxColors
	{
		public BlueXPThemeScrollBoxColors()
		{
			DeadArea = Color.FromArgb(236, 233, 216);
			DeadAreaAccent = Color.FromArgb(197, 194, 184);
		}

		#region Overridings

		public override void Apply(Control aControl)
		{
			// The cast throws if the control is not a ScrollBox.
			ScrollBox sb = (ScrollBox)aControl;
			sb.VerticalScrollBar.Colors = new BlueXPThemeScrollBarColors();
			sb.HorizontalScrollBar.Colors = new BlueXPThemeScrollBarColors();
		}

		#endregion
	}
}
