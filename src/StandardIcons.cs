/*
 * Provides a fixed set of named icon images as static properties. Each image is loaded on first
 * access from a bitmap resource embedded in this assembly and cached in its own static field for
 * later calls. Callers share the same Image instance, so altering or disposing a returned image
 * affects every other user.
 */
using System.Drawing;

namespace quavono {
public sealed class StandardIcons {

/// <summary>
/// Each field caches one icon and stays null until its property is first read.
/// </summary>
private static Image _Arrow;
private static Image _BringToFront;
private static Image _BringForward;
private static Image _Check;
private static Image _Copy;
private static Image _Cut;
private static Image _FillColor;
private static Image _Find;
private static Image _FontColor;
private static Image _FullScreen;
private static Image _Green;
private static Image _Help;
private static Image _LineColor;
private static Image _New;
private static Image _Open;
private static Image _Paste;
private static Image _Print;
private static Image _PrintPreview;
private static Image _Red;
private static Image _Redo;
private static Image _Save;
private static Image _SaveAll;
private static Image _SendBackward;
private static Image _SendToBack;
private static Image _Shapes;
private static Image _Undo;
private static Image _VArrowLeft;
private static Image _VArrowRight;
private static Image _VArrowUp;
private static Image _VArrowDown;
private static Image _Yellow;

/// <summary>
/// The private constructor prevents instances; all members are static.
/// </summary>
private StandardIcons() {
}

/// <summary>
/// Builds the resource name by prefixing the image name with a fixed namespace path, so Arrow.bmp
/// is looked up as quavono._Core.Icons.Icons.Arrow.bmp.
/// </summary>
private static Image LoadImage(string aImageName) {
  System.IO.Stream stream = typeof(StandardIcons).Assembly.GetManifestResourceStream("quavono._Core.Icons.Icons." + aImageName);
  // A missing resource gives a null stream, which the Bitmap constructor rejects with an
  // exception.
  Bitmap bitmap = new Bitmap(stream);
  // The bottom-left pixel is treated as the background color, and every pixel of that color
  // becomes transparent.
  Color transparentColor = bitmap.GetPixel(0, bitmap.Height - 1);
  // The bitmap is changed in place before it is cached, so every caller gets the transparent
  // version.
  bitmap.MakeTransparent(transparentColor);
  return bitmap;
}

public static Image Arrow {
  get {
    // A null field means the icon is not loaded yet; once it is loaded, later reads return the
    // cached instance without touching the resource.
    if(_Arrow == null) {
      _Arrow = LoadImage("Arrow.bmp");
    }
    return _Arrow;
  }
}

/// <summary>
/// Each property below follows the same load-once pattern, with its own field and resource file
/// name.
/// </summary>
public static Image BringToFront {
  get {
    if(_BringToFront == null) {
      _BringToFront = LoadImage("BringToFront.bmp");
    }
    return _BringToFront;
  }
}

public static Image BringForward {
  get {
    if(_BringForward == null) {
      _BringForward = LoadImage("BringForward.bmp");
    }
    return _BringForward;
  }
}

public static Image Check {
  get {
    if(_Check == null) {
      _Check = LoadImage("Check.bmp");
    }
    return _Check;
  }
}

public static Image Copy {
  get {
    if(_Copy == null) {
      _Copy = LoadImage("Copy.bmp");
    }
    return _Copy;
  }
}

public static Image Cut {
  get {
    if(_Cut == null) {
      _Cut = LoadImage("Cut.bmp");
    }
    return _Cut;
  }
}

public static Image FillColor {
  get {
    if(_FillColor == null) {
      _FillColor = LoadImage("FillColor.bmp");
    }
    return _FillColor;
  }
}

public static Image Find {
  get {
    if(_Find == null) {
      _Find = LoadImage("Find.bmp");
    }
    return _Find;
  }
}

public static Image FontColor {
  get {
    if(_FontColor == null) {
      _FontColor = LoadImage("FontColor.bmp");
    }
    return _FontColor;
  }
}

public static Image FullScreen {
  get {
    if(_FullScreen == null) {
      _FullScreen = LoadImage("FullScreen.bmp");
    }
    return _FullScreen;
  }
}

/// <summary>
/// A wrong resource name shows up only on the first access of that property, as an exception from
/// LoadImage.
/// </summary>
public static Image Green {
  get {
    if(_Green == null) {
      _Green = LoadImage("Green.bmp");
    }
    return _Green;
  }
}

public static Image Help {
  get {
    if(_Help == null) {
      _Help = LoadImage("Help.bmp");
    }
    return _Help;
  }
}

public static Image LineColor {
  get {
    if(_LineColor == null) {
      _LineColor = LoadImage("LineColor.bmp");
    }
    return _LineColor;
  }
}

public static Image New {
  get {
    if(_New == null) {
      _New = LoadImage("New.bmp");
    }
    return _New;
  }
}

public static Image Open {
  get {
    if(_Open == null) {
      _Open = LoadImage("Open.bmp");
    }
    return _Open;
  }
}

public static Image Paste {
  get {
    if(_Paste == null) {
      _Paste = LoadImage("Paste.bmp");
    }
    return _Paste;
  }
}

public static Image Print {
  get {
    if(_Print == null) {
      _Print = LoadImage("Print.bmp");
    }
    return _Print;
  }
}

public static Image PrintPreview {
  get {
    if(_PrintPreview == null) {
      _PrintPreview = LoadImage("PrintPreview.bmp");
    }
    return _PrintPreview;
  }
}

public static Image Red {
  get {
    if(_Red == null) {
      _Red = LoadImage("Red.bmp");
    }
    return _Red;
  }
}

public static Image Redo {
  get {
    if(_Redo == null) {
      _Redo = LoadImage("Redo.bmp");
    }
    return _Redo;
  }
}

public static Image Save {
  get {
    if(_Save == null) {
      _Save = LoadImage("Save.bmp");
    }
    return _Save;
  }
}

public static Image SaveAll {
  get {
    if(_SaveAll == null) {
      _SaveAll = LoadImage("SaveAll.bmp");
    }
    return _SaveAll;
  }
}

/// <summary>
/// The properties are not in the same order as the fields, but each property reads and writes only
/// its own matching field.
/// </summary>
public static Image SendToBack {
  get {
    if(_SendToBack == null) {
      _SendToBack = LoadImage("SendToBack.bmp");
    }
    return _SendToBack;
  }
}

public static Image SendBackward {
  get {
    if(_SendBackward == null) {
      _SendBackward = LoadImage("SendBackward.bmp");
    }
    return _SendBackward;
  }
}

public static Image Shapes {
  get {
    if(_Shapes == null) {
      _Shapes = LoadImage("Shapes.bmp");
    }
    return _Shapes;
  }
}

public static Image Undo {
  get {
    if(_Undo == null) {
      _Undo = LoadImage("Undo.bmp");
    }
    return _Undo;
  }
}

/// <summary>
/// The four VArrow properties load a separate bitmap for each direction instead of sharing one
/// image.
/// </summary>
public static Image VArrowLeft {
  get {
    if(_VArrowLeft == null) {
      _VArrowLeft = LoadImage("VArrowLeft.bmp");
    }
    return _VArrowLeft;
  }
}

public static Image VArrowRight {
  get {
    if(_VArrowRight == null) {
      _VArrowRight = LoadImage("VArrowRight.bmp");
    }
    return _VArrowRight;
  }
}

public static Image VArrowUp {
  get {
    if(_VArrowUp == null) {
      _VArrowUp = LoadImage("VArrowUp.bmp");
    }
    return _VArrowUp;
  }
}

public static Image VArrowDown {
  get {
    if(_VArrowDown == null) {
      _VArrowDown = LoadImage("VArrowDown.bmp");
    }
    return _VArrowDown;
  }
}

/// <summary>
/// Like every other property here, this returns the same cached instance on each call after the
/// first.
/// </summary>
public static Image Yellow {
  get {
    if(_Yellow == null) {
      _Yellow = LoadImage("Yellow.bmp");
    }
    return _Yellow;
  }
}
}
}
