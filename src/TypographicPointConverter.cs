namespace quavono
{
	/// <summary>
	/// Convert from typographic points to each unit of measurement.
	/// </summary>
	public sealed class TypographicPointConverter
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
		private TypographicPointConverter() {}

		/// <summary>
		/// Convert typographic points to a string.
		/// </summary>
		public static string ValueToString(double aPoints)
		{
			// The "F2" format always prints two decimals in the current culture, so 12 prints as
			// "12.00".
			return aPoints.ToString("F" + TypographicPointPrecision);
		}

		/// <summary>
		/// Parse the given string and convert it to typographic points.
		/// </summary>
		public static double StringToValue(string aValue)
		{
			// Rounds the parsed text to two decimals, so "12.345" is stored as 12.34 because of
			// banker's rounding, while "12.346" becomes 12.35. A null string yields 0.
			return System.Math.Round(System.Convert.ToDouble(aValue), TypographicPointPrecision);
		}

		/// <summary>
		/// Convert typographic points to microns.
		/// </summary>
		public static int ToMicrons(double aPoints)
		{
			// For example 72 points is one inch, which is 25400 microns, and 1 point is 352.78,
			// rounded to 353 microns.
			return (int) (System.Math.Round(((aPoints / PointsPerInch) * MicronsPerInch), 0));
		}

		/// <summary>
		/// Convert typographic points to millimeters.
		/// </summary>
		public static double ToMillimeters(double aPoints)
		{
			// For example 10 points gives 10 / 72 * 25.4 = 3.5278, rounded to 3.53 mm.
			return System.Math.Round((aPoints / PointsPerInch) * MillimetersPerInch, MillimeterPrecision);
		}

		/// <summary>
		/// Convert typographic points to inches.
		/// </summary>
		public static double ToInches(double aPoints)
		{
			return System.Math.Round(aPoints / PointsPerInch, InchPrecision);
		}

		/// <summary>
		/// Convert typographic points to precise screen pixels.
		/// </summary>
		public static double ToPreciseScreenPixels(double aPoints)
		{
			// For example 10 points gives 13.3333, rounded to 13.33 pixels. Points and screen
			// pixels always keep the ratio 3:4.
			return System.Math.Round((aPoints / PointsPerInch) * ScreenPixelsPerInch, PreciseScreenPixelPrecision);
		}

		/// <summary>
		/// Convert typographic points to screen pixels.
		/// </summary>
		public static int ToScreenPixels(double aPoints)
		{
			// A value exactly halfway uses banker's rounding, so 1.5 points (2 pixels) is exact,
			// but 0.375 points (0.5 pixels) rounds to 0.
			return (int) (System.Math.Round((aPoints / PointsPerInch) * ScreenPixelsPerInch, 0));
		}

		/// <summary>
		/// Convert typographic points to printer pixels.
		/// </summary>
		public static int ToPrinterPixels(double aPoints, int aPrinterPixelsPerInch)
		{
			// A printer resolution of 0 always yields 0. For example, at 300 DPI 72 points give
			// 300 printer pixels.
			return (int) (System.Math.Round((aPoints / PointsPerInch) * aPrinterPixelsPerInch, 0));
		}
	}
}
