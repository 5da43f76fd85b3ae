/*
 * Holds the drop-down accent color and its show flag in a ColorState, and pushes settings onto the
 * drop-down's parts when applied.
 */
namespace quavono
{
	using System.Drawing;

	public class ToolDropDownColors : ControlColors
	{
		private ColorState _ControlAccent;

		public ToolDropDownColors() : base()
		{
			_ControlAccent = new ColorState();
		}
		
		public override void AfterApply(Control aControl)
		{			
			// Throws InvalidCastException if applied to anything other than a ToolDropDown.
			ToolDropDown toolDropDown = (ToolDropDown)aControl;
			// Turns on the hot-image offset for the inner button and copies the accent color into
			// the popup's colors. ShowControlAccent is not passed along.
			toolDropDown.ToolButton.Colors.OffsetHotImage = true;
			toolDropDown.Popup.Colors.ControlAccent = ControlAccent;
		}

		//********************
		//Public Properties -
		//********************

		public Color ControlAccent
		{
			get{return _ControlAccent.Normal;}
			set
			{
				_ControlAccent.Normal = value;
				TriggerChanged();
			}
		}
		
		public bool ShowControlAccent
		{
			get{return _ControlAccent.ShowNormal;}
			set
			{
				_ControlAccent.ShowNormal = value;
				TriggerChanged();
			}
		}
	}
}
