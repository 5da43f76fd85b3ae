namespace quavono {
  /// <remarks>This is a marker class</remarks>
  public class Facade : GridBag {
  }
}
