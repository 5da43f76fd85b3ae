/*
 * Calibrator that fixes the thumb at the style's minimum length and maps the remaining runner
 * linearly onto the hidden content length. Small and large steps are one and two bar lengths of
 * content, applied directly to the content position. Example: bar 200, content 100000, arrows 16,
 * stop 2 and minimum thumb 20 give a runner of 144 spanning 99800 content units.
 */
namespace quavono
{
	public class SmoothTitanCalibrator : Calibrator {

		public SmoothTitanCalibrator(ScrollingModel aScrollingModel) : base(aScrollingModel){
		}

		protected override void InternalCalibrate() {

			VirtualVisibleRunnerLength = VirtualLength - ScrollBarLength;

			ThumbLength = Style.MinimumThumbLength;
			AvailableScrollLength = ScrollBarLength - (Style.ArrowButtonLength * 2 + Style.StopThickness * 2);
			VisibleRunnerLength = AvailableScrollLength - ThumbLength;

			VirtualToScrollRatio = (float)VisibleRunnerLength / (float)VirtualVisibleRunnerLength;
			ScrollToVirtualRatio = (float)VirtualVisibleRunnerLength / (float)VisibleRunnerLength;

			SmallChange = ScrollBarLength;
			LargeChange = ScrollBarLength * 2;

			ThumbPosition = Style.ArrowButtonLength + Style.StopThickness + ScrollPosition;

			ThumbVisible = true;
		}

		public override void Jump(int aDelta) {
			SetVirtualScrollPosition(VirtualScrollPosition + aDelta);
		}
	}
}
