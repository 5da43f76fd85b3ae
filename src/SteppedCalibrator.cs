/*
 * Normal calibrator for stepped scrolling. The thumb and runner are sized as in SmoothCalibrator,
 * but content positions are snapped down to multiples of the model's VirtualSmallChange. A large
 * step is the bar length minus one small step, rounded down to whole small steps. The final small
 * step toward or away from the end uses the remainder of the hidden length.
 */
using System;
namespace quavono
{
	public class SteppedCalibrator : Calibrator {

		private SteppedScrollingModel _SteppedScrollingModel;
		private int					  _LastSmallChange;

		public SteppedCalibrator(ScrollingModel aScrollingModel) : base(aScrollingModel){
			_SteppedScrollingModel = (SteppedScrollingModel)aScrollingModel;
		}

		protected override void InternalCalibrate() {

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

			// Example: bar 200 with VirtualSmallChange 15 gives a large step of 185, rounded down
			// to 180. With content 810, the hidden length of 610 gives a last small step of
			// 610%15=10.
			SmallChange = _SteppedScrollingModel.VirtualSmallChange;
			LargeChange = ScrollBarLength - _SteppedScrollingModel.VirtualSmallChange;

			// When the small step exceeds the bar length, the large step becomes one small step. A
			// zero small step skips the rounding, avoiding a modulo by zero.
			if (LargeChange < 0) {
				LargeChange = _SteppedScrollingModel.VirtualSmallChange;
			} else if(SmallChange != 0) {
				LargeChange -= LargeChange % SmallChange;
			}

			ThumbPosition = Style.ArrowButtonLength + Style.StopThickness + ScrollPosition;

			ThumbVisible = true;

			_LastSmallChange = SmallChange != 0 ? VirtualVisibleRunnerLength % SmallChange : 0;
			if (_LastSmallChange == 0){
				_LastSmallChange = SmallChange;
			}
		}

		/// <summary>
		/// Scales by ScrollToVirtualRatio, rounding up, then snaps down to the step grid. Example:
		/// ratio 4.5, step 15 and bar position 7 give ceil(31.5)=32, which snaps to 30.
		/// </summary>
		protected override int ConvertScrollPositionToVirtualPosition(int aScrollPosition) {
			int lVirtualPosition = (int)Math.Ceiling((float)aScrollPosition * ScrollToVirtualRatio);
			if (SmallChange != 0) {
				lVirtualPosition -= lVirtualPosition % SmallChange;
			}
			return lVirtualPosition;
		}

		protected override int ConvertVirtualPositionToScrollPosition(int aVirtualScrollPosition) {
			return (int)Math.Ceiling((float)aVirtualScrollPosition * VirtualToScrollRatio);
		}

		/// <summary>
		/// Snaps the target down to a multiple of SmallChange. For example, from 30 a target of 44
		/// becomes 30, while 210 stays 210.
		/// </summary>
		private void StandardJump(int aDelta) {
			int lNewPosition = VirtualScrollPosition + aDelta;
			if (SmallChange != 0) {
				lNewPosition -= lNewPosition % SmallChange;
			}
			SetVirtualScrollPosition(lNewPosition);
		}

		/// <summary>
		/// The end-of-runner cases skip snapping, so an end position off the grid can be reached.
		/// With hidden length 610 and step 15, a step from 600 moves 10 to 610, and a step back
		/// from 610 moves 10 to 600. All other jumps snap through StandardJump.
		/// </summary>
		public override void Jump(int aDelta) {
			if (Math.Abs(aDelta) == SmallChange) {
				if (aDelta < 0 && VirtualScrollPosition == VirtualVisibleRunnerLength) {
					aDelta = -_LastSmallChange;
					int lNewPosition = VirtualScrollPosition + aDelta;
					SetVirtualScrollPosition(lNewPosition);
					return;
				}
				
				if (aDelta > 0 && VirtualScrollPosition + SmallChange >= VirtualVisibleRunnerLength) {
					aDelta = _LastSmallChange;
					int lNewPosition = VirtualScrollPosition + aDelta;
					SetVirtualScrollPosition(lNewPosition);
					return;
				}
				StandardJump(aDelta);
			} else {
				StandardJump(aDelta);
			}
		}
	}
}
