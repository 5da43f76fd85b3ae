/*
 * A popup tied to the drop-down control it serves, starting with XP-theme drop-down popup colours
 * and exposing them typed.
 */
namespace quavono
{
	public class DropDownPopup : Popup
	{
		private Control _DropDown;
		
		public DropDownPopup(Control aDropDown)
		{
			_DropDown = aDropDown;
			Colorizer.Colors = new XPThemeDropDownPopupColors();
		}
		
		public int ControlWidth
		{
			get
			{
				// Width is 0 when no drop-down control was given.
				if (_DropDown != null)
				{
					return _DropDown.Bounds.Width;
				}
				
				return 0;
			}
		}
		
		public new DropDownPopupColors Colors
		{
			get
			{
				return (DropDownPopupColors)Colorizer.Colors;
			}
			
			set
			{
				Colorizer.Colors = value;
			}
		}
		
		public Control DropDown
		{
			get
			{
				return _DropDown;
			}
		}
	}
}
