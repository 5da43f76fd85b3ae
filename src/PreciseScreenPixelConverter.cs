/*
 * Converts fractional screen-pixel counts at 96 per inch into inches, millimeters, points,
 * microns, whole screen pixels and printer pixels; each conversion first divides by
 * ScreenPixelsPerInch to get inches. Text and parsing keep two decimals, and all members are
 * static.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;

namespace quavono {
  public sealed class PreciseScreenPixelConverter {
    public const double MillimetersPerInch = 25.4;
    public const int MicronsPerInch = 25400;
    public const int PointsPerInch = 72;
    public const int ScreenPixelsPerInch = 96;
    public const int TypographicPointPrecision = 2;
    public const int MillimeterPrecision = 2;
    public const int InchPrecision = 4;
    public const int PreciseScreenPixelPrecision = 2;
    private PreciseScreenPixelConverter() {
    }
    public static string ValueToString(double aPreciseScreenPixels) {
      return aPreciseScreenPixels.ToString("F2");
    }
    public static double StringToValue(string aValue) {
      return Math.Round(Convert.ToDouble(aValue), PreciseScreenPixelPrecision);
    }
    public static double ToInches(double aPreciseScreenPixels) {
      // For example, 48 pixels give 0.5 inch.
      return Math.Round(aPreciseScreenPixels / ScreenPixelsPerInch, InchPrecision);
    }
    public static double ToMillimeters(double aPreciseScreenPixels) {
      return Math.Round(aPreciseScreenPixels / ScreenPixelsPerInch * MillimetersPerInch, MillimeterPrecision);
    }
    public static double ToPoints(double aPreciseScreenPixels) {
      return Math.Round(aPreciseScreenPixels / ScreenPixelsPerInch * PointsPerInch, TypographicPointPrecision);
    }
    public static int ToScreenPixels(double aPreciseScreenPixels) {
      // Both sides use 96 per inch, so only rounding is needed; midpoints go to the even
      // neighbour, so 2.5 gives 2.
      return (int)Math.Round(aPreciseScreenPixels, 0);
    }
    public static int ToMicrons(double aPreciseScreenPixels) {
      // One pixel is 25400 / 96 ≈ 264.58 microns, which rounds to 265.
      return (int)Math.Round(aPreciseScreenPixels / ScreenPixelsPerInch * MicronsPerInch, 0);
    }
    public static int ToPrinterPixels(double aPreciseScreenPixels, int aPrinterPixelsPerInch) {
      // For example, 10 pixels at 300 per inch give 31.25, which rounds to 31.
      return (int)Math.Round(aPreciseScreenPixels / ScreenPixelsPerInch * aPrinterPixelsPerInch, 0);
    }
  }
}
