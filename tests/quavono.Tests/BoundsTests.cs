using System;
using Xunit;

namespace quavono.Tests
{
	public class BoundsTests
	{
		[Fact]
		public void AHandlerThatThrowsDoesNotBlockLaterChanges()
		{
			Bounds lBounds = new Bounds(0, 0, 10, 10);
			bool lThrow = true;
			lBounds.AfterSizeChanged += delegate { if (lThrow) throw new InvalidOperationException(); };
			// The handler's exception escapes the setter, and a later change must still be
			// applied.
			Assert.Throws<InvalidOperationException>(() => lBounds.Width = 20);
			lThrow = false;
			lBounds.Width = 30;
			Assert.Equal(30, lBounds.Width);
		}
	}
}
