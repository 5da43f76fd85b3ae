/*
 * Converts an integer micron count into inches, millimeters, points and screen or printer pixels,
 * and formats or parses microns as whole-number text. All members are static; the point and pixel
 * conversions go through millimeters times InchPerMM, which is close to 1/25.4.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;

namespace quavono {
  public sealed class MicronConverter {
    public const double InchPerMM = .0393701009452343;
    public const double MicronsPerInch = 25400;
    public const int MicronsPerPoint = 330;
    public const int MicronsPerScreenPixel = 67;
    public const double PointsPerMicron = .0028346472680568697;
    public const int TypographicPointPrecision = 2;
    public const int MillimeterPrecision = 2;
    public const int InchPrecision = 4;
    public const int ScreenPixelsPerInch = 96;
    private MicronConverter() {
    }
    public static string ValueToString(int aMicrons) {
      return aMicrons.ToString();
    }
    public static int StringToValue(string aValue) {
      return Convert.ToInt32(aValue);
    }
    public static double ToInches(int aMicrons) {
      // For example, 12700 / 25400 gives 0.5 inch.
      return Math.Round(aMicrons / MicronsPerInch, InchPrecision);
    }
    public static double ToMillimeters(int aMicrons) {
      return Math.Round(aMicrons / 1000d, MillimeterPrecision);
    }
    public static double ToPoints(int aMicrons) {
      return Math.Round(aMicrons * 72d * InchPerMM / 1000d, TypographicPointPrecision);
    }
    public static double ToPreciseScreenPixels(int aMicrons) {
      // Unlike the other conversions this result is not rounded, so 1000 microns give about 3.7795
      // pixels.
      return aMicrons / 1000d * InchPerMM * ScreenPixelsPerInch;
    }
    public static int ToScreenPixels(int aMicrons) {
      return (int)Math.Round(aMicrons / 1000d * InchPerMM * ScreenPixelsPerInch, 0);
    }
    public static int ToPrinterPixels(int aMicrons, int aPrinterPixelsPerInch) {
      // For example, 25400 microns at 300 per inch give 300 pixels.
      return (int)Math.Round(aMicrons / 1000d * InchPerMM * aPrinterPixelsPerInch, 0);
    }
  }
}
