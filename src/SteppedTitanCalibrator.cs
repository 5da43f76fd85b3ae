/*
 * Calibrates a scroll bar that uses a fixed minimum-length thumb, and maps between thumb pixels
 * and virtual positions that snap to multiples of the model's step. InternalCalibrate sets the
 * lengths, the ratios, the step sizes and the thumb position, then records the size of the final
 * partial step. Jump uses that record so single steps near the end land exactly on it. The
 * constructor throws InvalidCastException unless it is given a SteppedScrollingModel.
 */
using System;

namespace quavono
{
	public class SteppedTitanCalibrator : Calibrator
	{
		private SteppedScrollingModel _SteppedScrollingModel;

		private int _LastSmallChange;

		public SteppedTitanCalibrator(ScrollingModel aScrollingModel) : base(aScrollingModel)
		{
			_SteppedScrollingModel = (SteppedScrollingModel)aScrollingModel;
		}

		protected override void InternalCalibrate()
		{
			VirtualVisibleRunnerLength = VirtualLength - ScrollBarLength;

			ThumbLength = Style.MinimumThumbLength;
			AvailableScrollLength = ScrollBarLength - (Style.ArrowButtonLength * 2 + Style.StopThickness * 2);
			VisibleRunnerLength = AvailableScrollLength - ThumbLength;

			VirtualToScrollRatio = (float)VisibleRunnerLength / VirtualVisibleRunnerLength;
			ScrollToVirtualRatio = (float)VirtualVisibleRunnerLength / VisibleRunnerLength;

			if (ScrollPosition != 0)
			{
				float Proportion = VirtualScrollPosition / (float)VirtualVisibleRunnerLength;
				int NewVirtualScrollPosition = (int)Math.Ceiling(VirtualVisibleRunnerLength * Proportion);

				SetVirtualScrollPosition(NewVirtualScrollPosition);
			}

			// Since the stepped scrolling models's steps are defined in terms of 
			// virtual space, it is unnecessary to both convert them over to normal 
			// space and back.

			SmallChange = _SteppedScrollingModel.VirtualSmallChange;

			// LargeChange is the bar length minus one step, rounded down to whole steps. With a
			// 200-pixel bar and a step of 30, 170 becomes 150. A bar shorter than one step falls
			// back to one step, and a zero step skips the modulo, which would otherwise divide by
			// zero.
			LargeChange = ScrollBarLength - _SteppedScrollingModel.VirtualSmallChange;
			if (LargeChange < 0)
			{
				LargeChange = _SteppedScrollingModel.VirtualSmallChange;
			}
			else
			{
				if (SmallChange != 0)
				{
					LargeChange -= LargeChange % SmallChange;
				}
			}

			ThumbPosition = Style.ArrowButtonLength + Style.StopThickness + ScrollPosition;

			ThumbVisible = true;

			// With a range of 800 and a step of 30, the last step is 800 % 30 = 20. An even split
			// gives 0, which is replaced by a full step.
			_LastSmallChange = SmallChange != 0 ? VirtualVisibleRunnerLength % SmallChange : 0;

			if (_LastSmallChange == 0)
			{
				_LastSmallChange = SmallChange;
			}
		}

		protected override int ConvertScrollPositionToVirtualPosition(int aScrollPosition)
		{
			// The result rounds up and then snaps down to a step. For example, 10 pixels times a
			// ratio of 800/158 is about 50.6, which becomes 51 and then 30.
			int VirtualScrollPosition = (int)Math.Ceiling(aScrollPosition * ScrollToVirtualRatio);

			if (SmallChange != 0)
			{
				VirtualScrollPosition -= VirtualScrollPosition % SmallChange;
			}

			return VirtualScrollPosition;
		}

		protected override int ConvertVirtualPositionToScrollPosition(int aVirtualScrollPosition)
		{
			return (int)Math.Ceiling(aVirtualScrollPosition * VirtualToScrollRatio);
		}
		
		private void StandardJump(int aDelta)
		{
			int VirtualScrollPosition = this.VirtualScrollPosition + aDelta;
			if (SmallChange != 0)
			{
				VirtualScrollPosition -= VirtualScrollPosition % SmallChange;
			}
			SetVirtualScrollPosition(VirtualScrollPosition);
		}
		
		public override void Jump(int aDelta)
		{
			// A single step back from the very end moves by the last partial step, so 800 - 20 =
			// 780 is a multiple of 30 again. A forward step that would reach the end moves by that
			// partial step, so 780 becomes 800. Every other delta is snapped down by StandardJump.
			if (Math.Abs(aDelta) == SmallChange)
			{
				if (aDelta < 0 && VirtualScrollPosition == VirtualVisibleRunnerLength)
				{
					aDelta = -_LastSmallChange;

					int VirtualScrollPosition = this.VirtualScrollPosition + aDelta;
					SetVirtualScrollPosition(VirtualScrollPosition);
					return;
				}
				else if (aDelta > 0 && VirtualScrollPosition + SmallChange >= VirtualVisibleRunnerLength)
				{
					aDelta = _LastSmallChange;

					int VirtualScrollPosition = this.VirtualScrollPosition + aDelta;
					SetVirtualScrollPosition(VirtualScrollPosition);
					return;
				}
				else
				{
					StandardJump(aDelta);
				}
			}
			else
			{
				StandardJump(aDelta);
			}
		}
	}
}
