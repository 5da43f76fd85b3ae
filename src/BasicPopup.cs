/*
 * A popup that starts with XPThemeBasicPopupColors and auto refresh, and exposes its colorizer's
 * colors as BasicPopupColors.
 */
namespace quavono {
  public class BasicPopup : Popup {

    public BasicPopup() {
      Colorizer.Colors = new XPThemeBasicPopupColors();
      AutoRefresh = true;
    }

    public BasicPopupColors Colors {
      get {
        return (BasicPopupColors)Colorizer.Colors;
      }
      set {
        Colorizer.Colors = value;
      }
    }

  }

}
