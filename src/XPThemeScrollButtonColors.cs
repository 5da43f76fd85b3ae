namespace quavono
{
	/// <summary>
	/// These are the ScrollButton colors that match the new Microsoft Windows XP
	/// Gray Theme.
	/// </summary>
	public class XPThemeScrollButtonColors : ScrollButtonColors
	{
		/// <summary>
		/// Starts from a copy of the shared XP button colours; SystemColorsChanged copies them
		/// again.
		/// </summary>
		public XPThemeScrollButtonColors()
		{
			Copy(TackleBox.Colors.XPThemeScrollButtonColors);
		}

		#region Overridings

		public override void SystemColorsChanged()
		{
			Copy(TackleBox.Colors.XPThemeScrollButtonColors);
		}
		
		#endregion
	}
}
