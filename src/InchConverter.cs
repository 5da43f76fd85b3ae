/*
 * Converts a length in inches into microns, millimeters, typographic points and screen or printer
 * pixels, and formats or parses inch values as text. All members are static, and the private
 * constructor keeps the class from being instantiated. Fractional results are rounded to their
 * unit's precision constant, and micron and pixel results to whole numbers.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;

namespace quavono {
  public sealed class InchConverter {
    public const double MillimetersPerInch = 25.4;
    public const int MicronsPerInch = 25400;
    public const int PointsPerInch = 72;
    public const int ScreenPixelsPerInch = 96;
    public const int TypographicPointPrecision = 2;
    public const int MillimeterPrecision = 2;
    public const int InchPrecision = 4;
    public const int PreciseScreenPixelPrecision = 2;
    private InchConverter() {
    }
    public static string ValueToString(double aInches) {
      // "F4" always writes four decimals, so 1.5 becomes "1.5000", with the current culture's
      // decimal separator.
      return aInches.ToString("F4");
    }
    public static double StringToValue(string aValue) {
      // Parsing uses the current culture, and the result is rounded to InchPrecision, so "1.23456"
      // becomes 1.2346.
      return Math.Round(Convert.ToDouble(aValue), InchPrecision);
    }
    public static int ToMicrons(double aInches) {
      // For example, 1.5 inches times 25400 gives 38100 microns.
      return (int)Math.Round(aInches * MicronsPerInch, 0);
    }
    public static double ToMillimeters(double aInches) {
      return Math.Round(aInches * MillimetersPerInch, MillimeterPrecision);
    }
    public static double ToPoints(double aInches) {
      return Math.Round(aInches * PointsPerInch, TypographicPointPrecision);
    }
    public static double ToPreciseScreenPixels(double aInches) {
      return Math.Round(aInches * ScreenPixelsPerInch, PreciseScreenPixelPrecision);
    }
    public static int ToScreenPixels(double aInches) {
      // Math.Round sends midpoints to the even neighbour, so a product of 0.5 pixel gives 0 and
      // 1.5 gives 2.
      return (int)Math.Round(aInches * ScreenPixelsPerInch, 0);
    }
    public static int ToPrinterPixels(double aInches, int aPrinterPixelsPerInch) {
      return (int)Math.Round(aInches * aPrinterPixelsPerInch);
    }
  }
}
