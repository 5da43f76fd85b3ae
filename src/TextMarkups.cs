/*
 * Holds the newline, carriage-return and space strings as static values that the wrapping code
 * compares single characters and words against.
 */
namespace quavono {
  public sealed class TextMarkups {
    TextMarkups() {}
    
    #region Properties
    public static string CarriageReturn { get { return "\r"; } }
    public static string LineFeed { get { return "\n"; } }
    // in Windows, a NewLine is both of these
    public static string CarriageReturnLineFeed { get { return "\r\n"; } }
    public static string LineFeedCarriageReturn { get { return "\n\r"; } }
    public static string Space { get { return " "; } }
    #endregion
  }
}
