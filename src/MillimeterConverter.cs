/*
 * Converts millimeter values into microns, points, inches and screen or printer pixels by dividing
 * by 25.4 to get inches, scaling to the target unit, then rounding to its precision constant or a
 * whole number. Text has two decimals, and all members are static.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;

namespace quavono {
  public sealed class MillimeterConverter {
    public const double MillimetersPerInch = 25.4;
    public const int MicronsPerInch = 25400;
    public const int PointsPerInch = 72;
    public const int ScreenPixelsPerInch = 96;
    public const int TypographicPointPrecision = 2;
    public const int MillimeterPrecision = 2;
    public const int InchPrecision = 4;
    public const int PreciseScreenPixelPrecision = 2;
    private MillimeterConverter() {
    }
    public static string ValueToString(double aInches) {
      // The parameter holds millimeters despite its name; "F2" gives, for example, "12.50".
      return aInches.ToString("F2");
    }
    public static double StringToValue(string aValue) {
      return Math.Round(Convert.ToDouble(aValue), MillimeterPrecision);
    }
    public static int ToMicrons(double aMillimeters) {
      // For example, 25.4 mm is 1 inch, which gives 25400 microns.
      return (int)Math.Round(aMillimeters / MillimetersPerInch * MicronsPerInch, 0);
    }
    public static double ToPoints(double aMillimeters) {
      // For example, 10 mm is 0.3937 inch, which is 28.3465 points, rounded to 28.35.
      return Math.Round(aMillimeters / MillimetersPerInch * PointsPerInch, TypographicPointPrecision);
    }
    public static double ToInches(double aMillimeters) {
      return Math.Round(aMillimeters / MillimetersPerInch, InchPrecision);
    }
    public static double ToPreciseScreenPixels(double aMillimeters) {
      return Math.Round(aMillimeters / MillimetersPerInch * ScreenPixelsPerInch, PreciseScreenPixelPrecision);
    }
    public static int ToScreenPixels(double aMillimeters) {
      // For example, 10 mm gives 37.795 screen pixels, rounded to 38.
      return (int)Math.Round(aMillimeters / MillimetersPerInch * ScreenPixelsPerInch, 0);
    }
    public static int ToPrinterPixels(double aMillimeters, int aPrinterPixelsPerInch) {
      return (int)Math.Round(aMillimeters / MillimetersPerInch * aPrinterPixelsPerInch, 0);
    }
  }
}
