namespace quavono
{
	/// <summary>
	/// Colors for a DropDownButton following the current Windows XP theme
	/// </summary>
	public class XPThemeDropDownButtonColors : DropDownButtonColors
	{
		public XPThemeDropDownButtonColors()
		{
			// Takes its colors from the shared XP theme set held by TackleBox.Colors, so the
			// values depend on what that set holds when this object is built.
			Copy( TackleBox.Colors.XPThemeDropDownButtonColors );
		}

		/// <summary>
		/// Sets the colors based on the Theme of Windows and the selected color scheme
		/// </summary>
		public override void SystemColorsChanged()
		{
			// Copies the shared set again after a system color change; any per-instance edits made
			// since the last copy are overwritten.
			Copy( TackleBox.Colors.XPThemeDropDownButtonColors );
		}
	}
} // namespace quavono
