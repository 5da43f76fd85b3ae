// TEMPORARY SCAFFOLD (never committed): lets the library compile while the real classes are written.
namespace quavono {
public class ColumnHeader : Control { public dynamic Colors, IGetShowIcons, ColumnSplitterModel, Buttons, Splitters; public bool AllowSort; public event ColumnWidthChangeCompleteDelegate ColumnWidthChangeComplete; public void Clear(){} public void Initialize(object a){} }
public class ColumnButton : Control { public dynamic Colors, Text, Font; public bool Selected; }
}
