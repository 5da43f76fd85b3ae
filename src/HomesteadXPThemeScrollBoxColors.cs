/*
 * Sets the corner colors a scroll box paints in the Homestead scheme, and when applied gives each
 * of the box's two scroll bars a new Homestead scroll bar color set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class HomesteadXPThemeScrollBoxColors : ScrollBoxColors
	{
		public HomesteadXPThemeScrollBoxColors()
		{
			DeadArea = Color.FromArgb(236, 233, 216);
			DeadAreaAccent = Color.FromArgb(197, 194, 184);
		}

		#region Overridings

		public override void Apply(Control aControl)
		{
			// The cast throws if the control is not a ScrollBox.
			ScrollBox sb = (ScrollBox)aControl;
			sb.VerticalScrollBar.Colors = new HomesteadXPThemeScrollBarColors();
			sb.HorizontalScrollBar.Colors = new HomesteadXPThemeScrollBarColors();
		}

		#endregion
	}
}
