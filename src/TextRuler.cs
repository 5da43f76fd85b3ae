using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace quavono {
  /// <summary>
  /// Static-only helper. Every measurement draws black text on a white bitmap and scans for
  /// non-white pixels, so results are whole pixels.
  /// </summary>
  public sealed class TextRuler {
    /// <summary>
    /// Per-font cache of ink height, offset and space width. GetFontMetric fills it lazily and
    /// nothing clears it.
    /// </summary>
    static DrawStringOffsetCollection _DrawStringOffsetCollection;

    TextRuler() {
      // Could be a singleton but I've not decided yet.
    }

    static TextRuler() {
      _DrawStringOffsetCollection = new DrawStringOffsetCollection();
    }

    /// <summary>
    /// For measuring only; the 16x16 bitmap size does not limit what can be measured.
    /// </summary>
    public static Graphics CreateGraphics() {
      Bitmap bitmap = new Bitmap(16, 16);
      return Graphics.FromImage(bitmap);
    }

    /// <summary>
    /// The letters are used for determining the font's height, its offset, 
    /// and the width of a single space. I wrote the letters to a bitmap in black, which 
    /// fills the whole bitmap, and the background color is white. 
    /// The image is then scanned for the first black pixel from the top 
    /// and subtracted from last black pixel measured from the bottom to determine the font height. 
    /// The X coordinate of the left end of the string is the x-offset used when writing using 
    /// and absolute layout.  Space width is calculated as width of "| |" - width of "||", in 
    /// other words, width of one space bounded by two bars - width of two bars bounding nothing. 
    /// </summary>
    /// <param name="aFont"></param>
    /// <returns></returns>
    private static DrawStringOffset CreateFontMetric(Font aFont) {
      // A capital, a bar and letters with ascenders and descenders, so the top and bottom scans
      // cover the font's full inked height.
      string text = "X|Bhjqyp";
      // This is measured before the cache entry exists. It does not loop back here, because "||"
      // and "| |" are not all spaces.
      int spaceWidth = MeasureSpaceWidth(aFont);
      Size size = MeasureCharacterRanges(text, aFont);
      Bitmap bitmap = new Bitmap(size.Width, size.Height);
      using (Graphics graphics = Graphics.FromImage(bitmap)) {
        StringFormat textFormat = new StringFormat();
        graphics.FillRectangle(Brushes.White, 0, 0, size.Width, size.Height);
        graphics.DrawString(text, aFont, Brushes.Black, 0.0f, 0.0f);
      }
      int leftEdge = FindLeftEdge(bitmap);
      int topEdge = FindTopEdge(bitmap);
      int bottomEdge = FindBottomEdge(bitmap);
      Point offset = new Point(leftEdge, topEdge);
      // Edges are inclusive rows, so a top of 3 and a bottom of 17 give a height of 15.
      int height = (bottomEdge - topEdge) + 1;
      DrawStringOffset drawStringOffset = new DrawStringOffset(aFont, height, offset, spaceWidth);
      // Cached so later GetFontMetric calls for this font skip the bitmap work.
      _DrawStringOffsetCollection.Add(drawStringOffset);
      return drawStringOffset;
    }

    private static DrawStringOffset GetFontMetric(Font aFont) {
      // Null means this font has not been measured yet.
      DrawStringOffset drawStringOffset = _DrawStringOffsetCollection[aFont];
      if (drawStringOffset != null) return drawStringOffset;
      return CreateFontMetric(aFont);
    }

    /// <summary>
    /// Width of the ink only, from the first to the last non-white column, so blank bearing is
    /// excluded; e.g. edges 2 and 9 give 8.
    /// </summary>
    private static int MeasureTrimmedWidth(string aText, Font aFont) {
      Size size = MeasureCharacterRanges(aText, aFont);
      Bitmap bitmap = new Bitmap(size.Width, size.Height);
      using (Graphics graphics = Graphics.FromImage(bitmap)) {
        StringFormat textFormat = new StringFormat();
        graphics.FillRectangle(Brushes.White, 0, 0, size.Width, size.Height);
        graphics.DrawString(aText, aFont, Brushes.Black, 0.0f, 0.0f);
      }
      int leftEdge = FindLeftEdge(bitmap);
      int rightEdge = FindRightEdge(bitmap);
      return (rightEdge - leftEdge) + 1;
    }

    /// <summary>
    /// Measures the width of one space in a font, which is given by I
    /// measuring the width of the text "| |" and subtracting the width
    /// of "||", which gives the width of one space between two bars 
    /// which enclose nothing. This solution is as acceptable as it gets
    /// because normally measuring a space by itself just returns a
    /// size of height and width of 0.
    /// </summary>
    /// <param name="aFont"></param>
    /// <returns></returns>
    private static int MeasureSpaceWidth(Font aFont) {
      int strutWidth = MeasureTrimmedWidth("||", aFont);
      int spaceWidth = MeasureTrimmedWidth("| |", aFont);
      // The two bars and their bearing cancel out, leaving the gap one space adds; e.g. 11 - 8 =
      // 3.
      return spaceWidth - strutWidth;
    }

    /// <summary>
    /// Notice that spaces are ignored in measuring text, but they are stored as such due
    /// to requirements for justifying text.
    /// </summary>
    /// <param name="aText"></param>
    /// <param name="aFont"></param>
    /// <returns></returns>
    private static Size MeasureCharacterRanges(string aText, Font aFont) {
      // Empty text returns 0x0.
      int width = 0;
      int height = 0;
      // ensure that spaces are not ignored
      if (aText != String.Empty) {
        string trimmedText = aText.Trim();

        // if the text consists only of spaces, no measurement can be made
        if (trimmedText == String.Empty) {
          // Text of only spaces draws no ink, so its width is the cached space width times the
          // length, and its height stays 0.
          DrawStringOffset drawStringOffset = GetFontMetric(aFont);
          width = drawStringOffset.SpaceWidth;
          width *= aText.Length;
        } else {
          StringFormat stringFormat = new StringFormat();
          stringFormat.FormatFlags = StringFormatFlags.NoClip;
          // A large box with NoClip, so the range is neither wrapped nor clipped.
          RectangleF layoutRectangle = new RectangleF(0, 0, 10000, 10000);
          CharacterRange[] characterRanges = { new CharacterRange(0, aText.Length) };
          Region[] regions = new Region[1];
          stringFormat.SetMeasurableCharacterRanges(characterRanges);
          Graphics g = CreateGraphics();

          // This method measures the smallest possible rectangle that contains the
          // specified text.  The rectangle is the string's actual height.  Consider
          // the word "ALL".  If we use the graphics object's measure string, then
          // we get the height of the bounding box which contains the entire text
          // drawn with the specified font, and this height is
          // used as the delta for the y coordinate.  The alternative is to use just
          // the part of the text that will fit inside the control.  Otherwise, the
          // text will be cut off at the bottom, because the DrawString coordinates
          // specify the upper left hand corner.  The result is that text would
          // start above the control with part of it cut off.
          using (g) {
            regions = g.MeasureCharacterRanges(aText, aFont, layoutRectangle, stringFormat);
            RectangleF measureRectF = regions[0].GetBounds(g);
            // Right and Bottom are used rather than Width and Height, so the size also covers the
            // gap from the origin and a bitmap drawn at (0,0) holds all the ink.
            width = (int)Math.Ceiling(measureRectF.Right);
            height = (int)Math.Ceiling(measureRectF.Bottom);
          }
        }
      }
      return new Size(width, height);
    }
    
    private static int MeasureLeadingSpaces(string aText, Font aFont) {
      DrawStringOffset drawStringOffset = GetFontMetric(aFont);
      // Each character TrimStart removes is priced at one space width.
      int width = drawStringOffset.SpaceWidth;
      string trimmedText = aText.TrimStart();
      int spaceCount = aText.Length - trimmedText.Length;
      width *= spaceCount;
      return width;
    }

    private static int MeasureTrailingSpaces(string aText, Font aFont) {
      DrawStringOffset drawStringOffset = GetFontMetric(aFont);
      // Each character TrimEnd removes is priced at one space width.
      int width = drawStringOffset.SpaceWidth;
      string trimmedText = aText.TrimEnd();
      int spaceCount = aText.Length - trimmedText.Length;
      width *= spaceCount;
      return width;
    }
    
    /// <summary>
    /// Given the specified image, this puts it in a Bitmap and starts
    /// scanning pixel ranges to find the rightmost non-white horizontal 
    /// pixel. Once this is found, the right edge of the bitmap is found.
    /// </summary>
    /// <param name="aBitmap"></param>
    /// <returns></returns>
    private static int FindRightEdge(Bitmap aBitmap) {
      // Scans columns from the right. Returns -1 when the bitmap is all white.
      int white = Color.White.ToArgb();
      int x = aBitmap.Width - 1;
      bool looking = true;
      while (x > -1 && looking) {
        for (int y = 0; y < aBitmap.Height && looking; y++) {
          Color pixel = aBitmap.GetPixel(x, y);
          if (pixel.ToArgb() != white) { looking = false; }
        }
        if (looking) { x--; }
      }
      return x;
    }
    
    /// <summary>
    /// Returns the bitmap width when no pixel is inked.
    /// </summary>
    private static int FindLeftEdge(Bitmap aBitmap) {
      int white = Color.White.ToArgb();
      int x = 0;
      bool looking = true;
      while (x < aBitmap.Width && looking) {
        for (int y = 0; y < aBitmap.Height && looking; y++) {
          Color pixel = aBitmap.GetPixel(x, y);
          if (pixel.ToArgb() != white) { looking = false; }
        }
        if (looking) { x++; }
      }
      return x;
    }
    
    /// <summary>
    /// Returns the bitmap height when no pixel is inked.
    /// </summary>
    private static int FindTopEdge(Bitmap aBitmap) {
      int white = Color.White.ToArgb();
      int y = 0;
      bool looking = true;
      while (y < aBitmap.Height && looking) {
        for (int x = 0; x < aBitmap.Width && looking; x++) {
          Color pixel = aBitmap.GetPixel(x, y);
          if (pixel.ToArgb() != white) { looking = false; }
        }
        if (looking) { y++; }
      }
      return y;
    }
    
    /// <summary>
    /// Returns -1 when the bitmap is all white.
    /// </summary>
    private static int FindBottomEdge(Bitmap aBitmap) {
      int white = Color.White.ToArgb();
      int y = aBitmap.Height - 1;
      bool looking = true;
      while (y > -1 && looking) {
        for (int x = aBitmap.Width - 1; x > -1 && looking; x--) {
          Color pixel = aBitmap.GetPixel(x, y);
          if (pixel.ToArgb() != white) { looking = false; }
        }
        if (looking) { y--; }
      }
      return y;
    }
	
    public static Point Align(Size aControlSize, TextMetric aTextMetric, TextAlignment aTextAlignment) {
      int x = 0;
      int y = 0;

      HorizontalAlignment horizontal;
      VerticalAlignment vertical;
      // Any alignment that is not a StandardTextAlignment is cast to JustifyTextAlignment; another
      // subclass throws InvalidCastException.
      if (aTextAlignment is StandardTextAlignment) {
        horizontal = ((StandardTextAlignment)aTextAlignment).Horizontal;
        vertical = ((StandardTextAlignment)aTextAlignment).Vertical;
      } else {
        horizontal = ((JustifyTextAlignment)aTextAlignment).Horizontal;
        vertical = ((JustifyTextAlignment)aTextAlignment).Vertical;
      }

      // With no flag set, x stays 0. Text wider than the control gets a negative x; e.g. control
      // 100, text 120, right gives -20.
      if (horizontal.Left) 
        x = 0;
      else if (horizontal.Center) 
        x = (aControlSize.Width - aTextMetric.Size.Width) / 2;
      else if (horizontal.Right) 
        x = aControlSize.Width - aTextMetric.Size.Width;

      if (vertical.Top) 
        y = 0;
      else if (vertical.Center) 
        y = (aControlSize.Height - aTextMetric.Size.Height) / 2;
      else if (vertical.Bottom) 
        y = aControlSize.Height - aTextMetric.Size.Height;

      // The position is written into the passed metric as well as returned.
      aTextMetric.Location = new Point(x, y);
      return aTextMetric.Location;
    }

    /// <summary>
    /// Same vertical rules as Align, for any height, such as a block of lines.
    /// </summary>
    public static int AlignVertically(Size aControlSize, int aHeight, TextAlignment aTextAlignment) {
      int y = 0;

      VerticalAlignment vertical;
      if (aTextAlignment is StandardTextAlignment)
        vertical = ((StandardTextAlignment)aTextAlignment).Vertical;
      else
        vertical = ((JustifyTextAlignment)aTextAlignment).Vertical;

      if (vertical.Top)
        y = 0;
      else if (vertical.Center)
        y = (aControlSize.Height - aHeight) / 2;
      else if (vertical.Bottom)
        y = aControlSize.Height - aHeight;

      return y;
    }

    /// <summary>
    /// In .NET, spaces are trimmed when drawn at the left edge of a bitmap.
    /// Under these conditions, we have no way of determining how much space
    /// the string will occupy when written in absolute layout mode (for instance,
    /// a control which may have a string, and it is written over a bitmap to
    /// create a composite).
    /// </summary>
    /// <param name="aText"></param>
    /// <param name="aFont"></param>
    /// <returns></returns>
    public static TextMetric Measure(string aText, Font aFont) {
      // Fetched first so the height and top offset used below are cached.
      DrawStringOffset drawStringOffset = GetFontMetric(aFont);

      // If there are no non-whitespace characters, this will fail, so we fake 
      // it here.  The string is a single char, which is ALWAYS a space.
      Size size = MeasureCharacterRanges(aText, aFont);
      
      // Empty text, a lone space or spaces only are not drawn. The result sits at Point.Empty with
      // MeasureCharacterRanges' size.
      if (size.Height > 0 && size.Width > 0 && aText != TextMarkups.Space) {
        Bitmap bitmap = new Bitmap(size.Width, size.Height);
        using (Graphics graphics = Graphics.FromImage(bitmap)) {
          StringFormat textFormat = new StringFormat();
          graphics.FillRectangle(Brushes.White, 0, 0, size.Width, size.Height);
          graphics.DrawString(aText, aFont, Brushes.Black, 0.0f, 0.0f);
        }
        int leftEdge = FindLeftEdge(bitmap);
        int rightEdge = FindRightEdge(bitmap);
        bitmap.Dispose();
        // Leading spaces draw no ink, so the left edge moves left by their width and may go
        // negative; e.g. edge 2 with two spaces of 3 gives -4.
        if (aText.StartsWith(TextMarkups.Space))
          leftEdge -= MeasureLeadingSpaces(aText, aFont);
        if (aText.EndsWith(TextMarkups.Space))
          rightEdge += MeasureTrailingSpaces(aText, aFont);
        int width = (rightEdge - leftEdge) + 1;
        Point point = new Point(leftEdge, drawStringOffset.Offset.Y);
        // Height and top come from the font metric, not this string, so every string in a font
        // reports the same height and top offset.
        Size actualSize = new Size(width, drawStringOffset.Height);
        return new TextMetric(point, actualSize);
      } else {
        return new TextMetric(Point.Empty, size);
      }
    }

    public static TextMetric MeasureAndPosition(string aText, Font aFont, Size aControlSize, TextAlignment aTextAlignment) {
      TextMetric textMetric = Measure(aText, aFont);
      // Align stores the position in textMetric itself.
      Align(aControlSize, textMetric, aTextAlignment);
      return textMetric;
    }

    public static Size MeasureSize(string aText, Font aFont) {
      TextMetric textMetric = Measure(aText, aFont);
      return textMetric.Size;
    }
    
    /// <summary>
    /// Will include leading or trailing spaces in its measurement.
    /// </summary>
    /// <param name="aString"></param>
    /// <param name="aFont"></param>
    /// <returns></returns>
    public static int MeasureWidth(string aString, Font aFont) {
      TextMetric textMetric = Measure(aString, aFont);
      return textMetric.Size.Width;
    }

    public static int MeasureHeight(Font aFont) {
      DrawStringOffset drawStringOffset = GetFontMetric(aFont);
      return drawStringOffset.Height;
    }        
    
    /// <summary>
    /// In .NET, empty bitmaps leave some space -- the zero point for an empty
    /// bitmap is not the actual left edge of the text once written.
    /// </summary>
    /// <param name="aText"></param>
    /// <param name="aFont"></param>
    /// <returns></returns>
    public static Point MeasureDrawStringOffset(string aText, Font aFont) {
      // Gives only the ink's left edge and the font's top offset; no width is computed.
      DrawStringOffset drawStringOffset = GetFontMetric(aFont);
      Size size = MeasureCharacterRanges(aText, aFont);
      if (size.Height > 0 && size.Width > 0 && aText != TextMarkups.Space) {
        Bitmap bitmap = new Bitmap(size.Width, size.Height);
        using (Graphics graphics = Graphics.FromImage(bitmap)) {
          StringFormat textFormat = new StringFormat();
          textFormat.FormatFlags = StringFormatFlags.NoClip;
          graphics.FillRectangle(Brushes.White, 0, 0, size.Width, size.Height);
          graphics.DrawString(aText, aFont, Brushes.Black, 0.0f, 0.0f, textFormat);
        }
        int leftEdge = FindLeftEdge(bitmap);
        bitmap.Dispose();
        if (aText.StartsWith(TextMarkups.Space))
          leftEdge -= MeasureLeadingSpaces(aText, aFont);
        return new Point(leftEdge, drawStringOffset.Offset.Y);
      } else {
        return Point.Empty;
      }
    }

  }
}
