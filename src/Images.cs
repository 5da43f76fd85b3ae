/*
 * Derives three display variants from one source image and raises Changed whenever a variant or
 * the transparency setting changes. Setting Image picks a transparent color, either the custom one
 * or the source's bottom-left pixel, and then rebuilds the normal, disabled and hot variants from
 * the source. The Image getter returns the normal variant, not the source. Setting a variant
 * directly replaces only that variant until the next rebuild.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono {
public class Images {
private Image _Image;
private Image _Normal;
private Image _Disabled;
private Image _Hot;
private bool _UseCustomTransparentColor;
private Color _TransparentColor;

private ImagesChangedDelegate _ChangedDelegate;

private void GenerateImages() {
  if(_Image != null) {
    _Normal = GenerateNormal();
    _Disabled = GenerateDisabled();
    _Hot = GenerateHot();
  } else {
    _Normal = null;
    _Disabled = null;
    _Hot = null;
  }
}

/// <summary>
/// Clones the source and applies the custom transparency if it is set. It then paints IconFade over
/// the whole bitmap and finally makes the bottom-left pixel's color transparent.
/// </summary>
private Image GenerateNormal() {
  Bitmap bitmap = (Bitmap)_Image.Clone();
  if(_UseCustomTransparentColor) {
    bitmap.MakeTransparent(_TransparentColor);
  }

  using(Graphics graphics = Graphics.FromImage(bitmap)) {
    Color color = TackleBox.Colors.IconFade;
    Brush brush = new SolidBrush(color);
    graphics.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
  }
  Color transparentColor = bitmap.GetPixel(0, bitmap.Height - 1);
  bitmap.MakeTransparent(transparentColor);
  Image image = bitmap;
  return image;
}

/// <summary>
/// Builds a bitmap two pixels larger each way and draws a shadow-colored silhouette offset by
/// (2,2). A transparent copy of the source is then drawn at (0,0) on top, so a 16x16 source gives
/// an 18x18 result.
/// </summary>
private Bitmap GenerateHot() {
  Bitmap mask = GenerateMask((Bitmap)_Image, TackleBox.Colors.IconShadow);
  mask.MakeTransparent(_TransparentColor);
  Bitmap bitmap = new Bitmap(mask.Width + 2, mask.Height + 2);

  using(Graphics graphics = Graphics.FromImage(bitmap)) {
    graphics.DrawImage(mask, 2, 2);

    Image image = (Bitmap)_Image.Clone();
    if(_UseCustomTransparentColor) {
      ((Bitmap)image).MakeTransparent(_TransparentColor);
    } else {
      ((Bitmap)image).MakeTransparent();
    }

    graphics.DrawImage(image, 0, 0);
  }
  return bitmap;
}

/// <summary>
/// Every pixel that is not the transparent color becomes aMaskColor, which leaves a flat
/// silhouette.
/// </summary>
private Bitmap GenerateMask(Bitmap aSource, System.Drawing.Color aMaskColor) {
  Bitmap result = (Bitmap)aSource.Clone();
  for(int x = 0; x < result.Width; x++) {
    for(int y = 0; y < result.Height; y++) {
      Color pixel = result.GetPixel(x, y);
      if(pixel != _TransparentColor) {
        result.SetPixel(x, y, aMaskColor);
      }
    }
  }
  return result;
}

private Bitmap GenerateDisabled() {
  Bitmap result = (Bitmap)_Image.Clone();
  for(int x = 0; x < result.Width; x++) {
    for(int y = 0; y < result.Height; y++) {

      Color pixel = result.GetPixel(x, y);
      if(pixel != _TransparentColor) {
        // Pixels darker than brightness 0.75 become IconDisabled. Lighter ones are set to the
        // transparent color and then cleared by MakeTransparent, so a pixel with brightness 0.9
        // vanishes.
        if(pixel.GetBrightness() < 0.75f) {
          result.SetPixel(x, y, TackleBox.Colors.IconDisabled);
        } else {
          result.SetPixel(x, y, _TransparentColor);
        }
      }
    }
  }
  result.MakeTransparent(_TransparentColor);
  return result;
}

private void DetectTransparentColor() {
  if(_UseCustomTransparentColor == false && _Image != null) {
    // The source's bottom-left pixel is taken as the background; a custom color is left untouched.
    _TransparentColor = ((Bitmap)_Image).GetPixel(0, _Image.Height - 1);
  }
}

public void Copy(Images aImages) {
  _Image = (Image)aImages._Image.Clone();
  _Normal = (Image)aImages._Normal.Clone();
  _Disabled = (Image)aImages._Disabled.Clone();
  _Hot = (Image)aImages._Hot.Clone();
  _UseCustomTransparentColor = aImages._UseCustomTransparentColor;
  _TransparentColor = aImages._TransparentColor;
}

public Image Image {
  get {
    return _Normal;
  }
  set {
    _Image = value;
    DetectTransparentColor();
    GenerateImages();
    TriggerChanged();
  }
}

public Image Normal {
  get {
    return _Normal;
  }
  set {
    _Normal = value;
    TriggerChanged();
  }
}

public Image Disabled {
  get {
    return _Disabled;
  }
  set {
    _Disabled = value;
    TriggerChanged();
  }
}

public Image Hot {
  get {
    return _Hot;
  }
  set {
    _Hot = value;
    TriggerChanged();
  }
}

public Color TransparentColor {
  get {
    return _TransparentColor;
  }
  set {
    _TransparentColor = value;
    _UseCustomTransparentColor = true;
    GenerateImages();
    TriggerChanged();
  }
}

public bool UseCustomTransparentColor {
  get {
    return _UseCustomTransparentColor;
  }
  set {
    _UseCustomTransparentColor = value;
    DetectTransparentColor();
    GenerateImages();
    TriggerChanged();
  }
}

protected void TriggerChanged() {
  if(_ChangedDelegate != null) {
    _ChangedDelegate();
  }
}

public event ImagesChangedDelegate Changed {
  add {
    _ChangedDelegate = (ImagesChangedDelegate)Delegator.Add(_ChangedDelegate, value);
  }
  remove {
    _ChangedDelegate = (ImagesChangedDelegate)Delegator.Remove(_ChangedDelegate, value);
  }
}
}
}
