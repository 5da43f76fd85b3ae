namespace quavono {



public class Finial : GridBag {} public class Fireback : GridBag {} public class Flueron : GridBag {} public class Flute : GridBag {} public class FlyingButtress : GridBag {} public class Foil : GridBag {} public class Forecastle : GridBag {} public class Fresco : GridBag {} public class Fret : GridBag {} public class Frieze : GridBag {} public class Gable : GridBag {} public class Gallery : GridBag {} public class Gargoyle : GridBag {} public class Garland : GridBag {}
}
namespace quavono {
public class XORLine { public static void Draw(System.Drawing.Graphics g, System.Drawing.Point a, System.Drawing.Point b, System.Drawing.Rectangle c){} }
}
