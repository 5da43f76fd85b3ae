namespace quavono {
  /// <summary>
  /// TextBoxPopupColors for XP themes.
  /// </summary>
  public class XPThemeTextBoxPopupColors : TextBoxPopupColors {
    /// <summary>
    /// Default XPThemeTextBoxPopupColors constructor.
    /// </summary>
    public XPThemeTextBoxPopupColors() : base() {
      // The colors are copied from the shared TackleBox set rather than shared by reference, and
      // SystemColorsChanged copies them again.
      Copy(TackleBox.Colors.XPThemeTextBoxPopupColors);
    }

    /// <summary>
		/// Reloads the colors when the system colors change.
		/// </summary>
    public override void SystemColorsChanged() {
      Copy(TackleBox.Colors.XPThemeTextBoxPopupColors);
		}
  }   
}
