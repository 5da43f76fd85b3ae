/*
 * Converts whole printer-pixel counts into inches, millimeters, points, screen pixels and microns.
 * Every method also takes the printer's pixels per inch, divides by it in double arithmetic to get
 * inches, then scales to the target unit and rounds.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;

namespace quavono {
  public sealed class PrinterPixelConverter {
    public const double MillimetersPerInch = 25.4;
    public const int MicronsPerInch = 25400;
    public const int PointsPerInch = 72;
    public const int ScreenPixelsPerInch = 96;
    public const int TypographicPointPrecision = 2;
    public const int MillimeterPrecision = 2;
    public const int InchPrecision = 4;
    public const int PrecisePrinterPixelPrecision = 2;
    private PrinterPixelConverter() {
    }
    public static string ValueToString(int aPrinterPixels) {
      return aPrinterPixels.ToString();
    }
    public static int StringToValue(string aValue) {
      return Convert.ToInt32(aValue);
    }
    public static double ToInches(int aPrinterPixels, int aPrinterPixelsPerInch) {
      // The casts avoid integer division: 150 pixels at 300 per inch give 0.5, not 0. A resolution
      // of 0 yields infinity or NaN rather than an exception.
      return Math.Round((double)aPrinterPixels / (double)aPrinterPixelsPerInch, InchPrecision);
    }
    public static double ToMillimeters(int aPrinterPixels, int aPrinterPixelsPerInch) {
      // For example, 300 pixels at 300 per inch give 25.4 mm.
      return Math.Round((double)aPrinterPixels / (double)aPrinterPixelsPerInch * MillimetersPerInch, MillimeterPrecision);
    }
    public static double ToPoints(int aPrinterPixels, int aPrinterPixelsPerInch) {
      return Math.Round((double)aPrinterPixels / (double)aPrinterPixelsPerInch * PointsPerInch, TypographicPointPrecision);
    }
    public static double ToPreciseScreenPixels(int aPrinterPixels, int aPrinterPixelsPerInch) {
      // For example, 1 pixel at 300 per inch gives 0.32.
      return Math.Round((double)aPrinterPixels / (double)aPrinterPixelsPerInch * ScreenPixelsPerInch, PrecisePrinterPixelPrecision);
    }
    public static int ToMicrons(int aPrinterPixels, int aPrinterPixelsPerInch) {
      // Math.Round without a digit count rounds to a whole number; for example, 300 pixels at 600
      // per inch give 12700 microns.
      return (int)Math.Round((double)aPrinterPixels / (double)aPrinterPixelsPerInch * MicronsPerInch);
    }
    public static int ToScreenPixels(int aPrinterPixels, int aPrinterPixelsPerInch) {
      // For example, 150 pixels at 300 per inch give 48 screen pixels.
      return (int)Math.Round((double)aPrinterPixels / (double)aPrinterPixelsPerInch * ScreenPixelsPerInch);
    }
  }
}
