/*
 * Checks that Bounds keeps working after a size-change handler throws, and that a ChangeSensor
 * picks up its controls again when switched off and on.
 */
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
			Assert.Throws<InvalidOperationException>(() => lBounds.Width = 20);
			// Once the handler stops throwing, the next assignment must be stored, so the failed
			// change left nothing blocking later ones.
			lThrow = false;
			lBounds.Width = 30;
			Assert.Equal(30, lBounds.Width);
		}

		[Fact]
		public void AChangeSensorTurnedOffAndOnAgainStillSeesItsControlsChange()
		{
			Container lContainer = new Container();
			ControlCollection lControls = new ControlCollection();
			lControls.Add(lContainer);
			ChangeSensor lSensor = new ChangeSensor(lControls);
			int lChanges = 0;
			lSensor.Changed += delegate { lChanges++; };
			lSensor.On();
			lSensor.Off();
			lContainer.Bounds.Width = 20;
			Assert.Equal(0, lChanges);
			// Turning the sensor on again must re-attach to the same controls; exactly one change
			// is counted.
			lSensor.On();
			lContainer.Bounds.Width = 30;
			Assert.Equal(1, lChanges);
		}
	}
}
