namespace quavono {



public class Finial : GridBag {} public class Fireback : GridBag {} public class Flueron : GridBag {} public class Flute : GridBag {} public class FlyingButtress : GridBag {} public class Foil : GridBag {} public class Forecastle : GridBag {} public class Fresco : GridBag {} public class Fret : GridBag {} public class Frieze : GridBag {} public class Gable : GridBag {} public class Gallery : GridBag {} public class Gargoyle : GridBag {} public class Garland : GridBag {}
}
namespace quavono {
public partial class HorizontalScrollBarPainter { void CalculateRectangles(){} }
public partial class VerticalScrollBarPainter { void CalculateRectangles(){} }
public partial class CheckBoxPainter { void PaintCheckmark(System.Drawing.Graphics g){} }
public partial class TextAligner { void Align(){} }
}
