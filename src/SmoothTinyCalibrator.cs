/*
 * Calibrator with no thumb. Bar and content positions share one scale, both ratios are 1, and the
 * runner equals the hidden content length. A small step is one whole bar length, there is no large
 * step, and jumps move the content position directly.
 */
namespace quavono
{
	public class SmoothTinyCalibrator : Calibrator {

		public SmoothTinyCalibrator(ScrollingModel aScrollingModel) : base(aScrollingModel){
		}

		protected override void InternalCalibrate() {

			VirtualVisibleRunnerLength = VirtualLength - ScrollBarLength;

			ThumbLength = 0;
			AvailableScrollLength = VirtualVisibleRunnerLength;
			VisibleRunnerLength = VirtualVisibleRunnerLength;
			SmallChange = ScrollBarLength;
			LargeChange = 0;
			VirtualToScrollRatio = 1;
			ScrollToVirtualRatio = 1;

			ThumbPosition = 0;
			ThumbVisible = false;
		}

		public override void Jump(int aDelta) {
			SetVirtualScrollPosition(VirtualScrollPosition + aDelta);
		}
	}
}
