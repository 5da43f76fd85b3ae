namespace quavono {



}
namespace quavono {
public partial class HorizontalScrollBarPainter { void CalculateRectangles(){} }
public partial class VerticalScrollBarPainter { void CalculateRectangles(){} }
public partial class CheckBoxPainter { void PaintCheckmark(System.Drawing.Graphics g){} }
public partial class TextAligner { void Align(){} }
}
