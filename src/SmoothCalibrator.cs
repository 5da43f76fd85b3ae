/*
 * Normal calibrator for smooth scrolling. It sizes the thumb in proportion to the share of the
 * content the bar shows and maps bar positions linearly onto content positions. Small and large
 * steps are a tenth and a quarter of the runner, rounded up. Small steps at the end of the runner
 * use the remainder of the runner length instead.
 */
using System;
namespace quavono
{
	public class SmoothCalibrator : Calibrator {

		private int _LastSmallChange;

		public SmoothCalibrator(ScrollingModel aScrollingModel) : base(aScrollingModel){
		}

		protected override void InternalCalibrate() {

			// Example: bar 200, content 800, arrow 16 and stop 2 give available 164, ratio 0.25,
			// thumb 41 and runner 123. Small change is ceil(12.3)=13, large change is
			// ceil(30.75)=31, and the last small step is 123%13=6.
			VirtualVisibleRunnerLength = VirtualLength - ScrollBarLength;

			AvailableScrollLength = ScrollBarLength - (Style.ArrowButtonLength * 2 + Style.StopThickness * 2);
			float lScrollRatio = (float)ScrollBarLength / (float)VirtualLength;
			ThumbLength = (int)Math.Round((float)AvailableScrollLength * lScrollRatio);

			VisibleRunnerLength = AvailableScrollLength - ThumbLength;

			VirtualToScrollRatio = (float)VisibleRunnerLength / (float)VirtualVisibleRunnerLength;
			ScrollToVirtualRatio = (float)VirtualVisibleRunnerLength / (float)VisibleRunnerLength;

			if (ScrollPosition != 0) {
				float lVirtualPositionRatio = (float)VirtualScrollPosition / (float)VirtualVisibleRunnerLength;
				int lVirtualPosition = (int)Math.Ceiling((float)VirtualVisibleRunnerLength * lVirtualPositionRatio);
				SetVirtualScrollPosition(lVirtualPosition);
			}

			SmallChange = (int)Math.Ceiling((float)VisibleRunnerLength/ScrollingModel.SmallChangeCount);
			LargeChange = (int)Math.Ceiling((float)VisibleRunnerLength/ScrollingModel.LargeChangeCount);

			ThumbPosition = Style.ArrowButtonLength + Style.StopThickness + ScrollPosition;

			ThumbVisible = true;

			_LastSmallChange = VisibleRunnerLength % SmallChange;
			if (_LastSmallChange == 0){
				_LastSmallChange = SmallChange;
			}
		}

		/// <summary>
		/// A small step back from the very end, or a small step forward that would reach or pass
		/// the end, moves by _LastSmallChange instead of SmallChange.
		/// </summary>
		public override void Jump(int aDelta) {
			if (Math.Abs(aDelta) == SmallChange) {
				if (aDelta < 0 && ScrollPosition == VisibleRunnerLength) {
					aDelta = -_LastSmallChange;
				} else if (aDelta > 0 && ScrollPosition + SmallChange >= VisibleRunnerLength) {
					aDelta = _LastSmallChange;
				}
			}
			SetScrollPosition(ScrollPosition + aDelta);
		}
	}
}
