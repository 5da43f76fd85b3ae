/*
 * Unit tests for measurement arithmetic: dividing and multiplying measurements and unit values,
 * range overlap, and converting printer pixels to screen pixels.
 */
using Xunit;

namespace quavono.Tests
{
	public class ArithmeticTests
	{
		[Fact]
		public void MeasurementsDivideAndAContainingRangeOverlaps()
		{
			Assert.Equal(2, (Measurement.OneInch / Measurement.HalfInch).InMicrons);
			Assert.True(new IntegerRange(0, 10).Overlaps(new IntegerRange(3, 4)));
			Assert.False(new IntegerRange(0, 2).Overlaps(new IntegerRange(3, 4)));
		}

		[Fact]
		public void UnitsMultiplyAndDivideInTheirOwnUnitAndACloneKeepsThePrinterResolution()
		{
			Assert.Equal(1.5, (new Inch(3.0) / new Inch(2.0)).InInches);
			Assert.Equal(6.0, (new TypographicPoint(2.0) * new TypographicPoint(3.0)).InPoints);
			Measurement lInch = new Measurement(new TypographicPoint(72.0));
			lInch.PrinterPixelsPerInch = 600;
			// 72 points make one inch, so the clone reads 600 at 600 printer pixels per inch only
			// if it carries the resolution set on the original.
			Assert.Equal(600, lInch.Clone().InPrinterPixels);
		}

		[Fact]
		public void APrinterPixelInPreciseScreenPixelsKeepsItsFraction()
		{
			// A whole-pixel result would round 0.32 down to 0.
			Assert.Equal(0.32, new PrinterPixel(1, 300).InPreciseScreenPixels);
		}
	}
}
