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
	}
}
