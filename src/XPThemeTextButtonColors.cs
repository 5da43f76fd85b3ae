namespace quavono {
  /// <summary>
  /// TextButtonColors for XP themes.
  /// </summary>
  public class XPThemeTextButtonColors : TextButtonColors {
    /// <summary>
    /// Default XPThemeTextButtonColors constructor.
    /// </summary>
    public XPThemeTextButtonColors() : base() {
      // The colors are copied from the shared TackleBox set, and SystemColorsChanged copies them
      // again whenever the system colors change.
      Copy(TackleBox.Colors.XPThemeTextButtonColors);
    }

    /// <summary>
		/// Reloads the colors when the system colors change.
		/// </summary>
    public override void SystemColorsChanged() {
      Copy(TackleBox.Colors.XPThemeTextButtonColors);
		}
  }   
}
