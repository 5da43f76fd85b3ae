namespace quavono {



}
namespace quavono {
public partial class HorizontalScrollBarPainter { void CalculateRectangles(){} }
public partial class VerticalScrollBarPainter { void CalculateRectangles(){} }
public partial class CheckBoxPainter { void PaintCheckmark(System.Drawing.Graphics g){} }
public partial class TextAligner { void Align(){} }
public class XORLine { public static void Draw(System.Drawing.Graphics g, System.Drawing.Point a, System.Drawing.Point b, System.Drawing.Rectangle c){} }
}
