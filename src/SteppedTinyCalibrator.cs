/*
 * Thumbless calibrator for stepped models. Bar and content positions share one scale covering the
 * hidden content length, and there is no large step. The small step is the model's
 * VirtualSmallChange, jumps move the content position directly without snapping, and the
 * constructor's cast requires a SteppedScrollingModel.
 */
namespace quavono
{
	public class SteppedTinyCalibrator : Calibrator {

		private SteppedScrollingModel _SteppedScrollingModel;

		public SteppedTinyCalibrator(ScrollingModel aScrollingModel) : base(aScrollingModel){
			_SteppedScrollingModel = (SteppedScrollingModel)aScrollingModel;
		}

		protected override void InternalCalibrate() {

			VirtualVisibleRunnerLength = VirtualLength - ScrollBarLength;

			ThumbLength = 0;
			AvailableScrollLength = VirtualVisibleRunnerLength;
			VisibleRunnerLength = VirtualVisibleRunnerLength;
			SmallChange = _SteppedScrollingModel.VirtualSmallChange;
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
