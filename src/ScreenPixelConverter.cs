namespace quavono
{
	/// <summary>
	/// Convert from screen pixels to each unit of measurement.
	/// </summary>
	public sealed class ScreenPixelConverter
	{
		/// <summary>
		///  Millimeters per inch conversion factor.
		/// </summary>
		public const double MillimetersPerInch = 25.4;

		/// <summary>
		///  Microns per inch conversion factor.
		/// </summary>
		public const int MicronsPerInch = 25400;

		/// <summary>
		///  Points per inch conversion factor.
		/// </summary>
		public const int PointsPerInch = 72;

		/// <summary>
		///  Screen pixels per inch conversion factor for a 96 DPI screen.
		/// </summary>
		public const int ScreenPixelsPerInch = 96;

		/// <summary>
		///  Number of digits of precision to retain when rounding points.
		/// </summary>
		public const int TypographicPointPrecision = 2;
		
		/// <summary>
		///  Number of digits of precision to retain when rounding millimeters.
		/// </summary>
		public const int MillimeterPrecision = 2;

		/// <summary>
		///  Number of digits of precision to retain when rounding inches.
		/// </summary>
		public const int InchPrecision = 4;

		/// <summary>
		///  Number of digits of precision to retain when rounding precise screen pixels.
		/// </summary>
		public const int PreciseScreenPixelPrecision = 2;

		/// <summary>
		///  This class has only public static member fields and methods, so there's no need to instantiate it.
		/// </summary>
		private ScreenPixelConverter() {}

		/// <summary>
		/// Convert screen pixels to a string.
		/// </summary>
		public static string ValueToString(int aScreenPixels)
		{
			// Uses the current culture's number format, so the text may differ between machines
			// with different regional settings.
			return aScreenPixels.ToString();
		}

		/// <summary>
		/// Parse the given string and convert it to screen pixels.
		/// </summary>
		public static int StringToValue(string aValue)
		{
			// Accepts only whole numbers; throws FormatException on text such as "1.5" and
			// OverflowException outside the int range. A null string yields 0 rather than an
			// error.
			return System.Convert.ToInt32(aValue);
		}

		/// <summary>
		/// Convert screen pixels to inches.
		/// </summary>
		public static double ToInches(int aScreenPixels)
		{
			// Dividing as double before rounding keeps the fraction; for example 100 pixels gives
			// 1.0416666 rounded to 1.0417 inches.
			return System.Math.Round(((double) aScreenPixels) / ScreenPixelsPerInch, InchPrecision);
		}

		/// <summary>
		/// Convert screen pixels to millimeters.
		/// </summary>
		public static double ToMillimeters(int aScreenPixels)
		{
			// For example 100 pixels gives 1.0416666 inches times 25.4, which is 26.4583, rounded
			// to 26.46 mm.
			return System.Math.Round((((double) aScreenPixels) / ScreenPixelsPerInch) * MillimetersPerInch, MillimeterPrecision);
		}

		/// <summary>
		/// Convert screen pixels to typographic points.
		/// </summary>
		public static double ToPoints(int aScreenPixels)
		{
			// For example 100 pixels gives 100 / 96 * 72 = 75 points exactly, so every 4 screen
			// pixels equal 3 points.
			return System.Math.Round((((double) aScreenPixels) / ScreenPixelsPerInch) * PointsPerInch, TypographicPointPrecision);
		}

		/// <summary>
		/// Convert screen pixels to precise screen pixels.
		/// </summary>
		public static double ToPreciseScreenPixels(int aScreenPixels)
		{
			// No rounding is applied here, because a whole pixel count is already exact in precise
			// screen pixels.
			return (double) aScreenPixels;
		}

		/// <summary>
		/// Convert screen pixels to microns.
		/// </summary>
		public static int ToMicrons(int aScreenPixels)
		{
			// For example 100 pixels gives 100 / 96 * 25400 = 26458.33, rounded to 26458 microns.
			return (int) (System.Math.Round(((((double) aScreenPixels) / ScreenPixelsPerInch) * MicronsPerInch), 0));
		}

		/// <summary>
		/// Convert screen pixels to printer pixels.
		/// </summary>
		public static int ToPrinterPixels(int aScreenPixels, int aPrinterPixelsPerInch)
		{
			// A printer resolution of 0 always yields 0. For example, at 600 DPI 100 screen pixels
			// give 625 printer pixels.
			return (int) (System.Math.Round((((double) aScreenPixels) / ScreenPixelsPerInch) * aPrinterPixelsPerInch, 0));
		}
	}
}
