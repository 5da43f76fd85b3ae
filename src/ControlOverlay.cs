/*
 * A FormOverlay that starts with XP-theme control overlay colours and colour refreshing switched
 * on, and exposes its colorizer's colours typed as ControlOverlayColors.
 */
namespace quavono
{
	public class ControlOverlay : FormOverlay
	{
		public ControlOverlay()
		{
			Colorizer.Colors = new XPThemeControlOverlayColors();
			ColorRefresher.Enabled = true;
		}
		
		public new ControlOverlayColors Colors
		{
			get
			{
				return (ControlOverlayColors) Colorizer.Colors;
			}
			
			set
			{
				Colorizer.Colors = value;
			}
		}
	}
}
