/*
 * Chooses which calibrator class a scrolling model gets from the bar's geometry and creates it by
 * reflection, passing the model as the only constructor argument.
 */
using System;

namespace quavono
{
	public sealed class CalibratorSelector
	{
		private CalibratorSelector()
		{		
		}
		
		private static bool IsTinyCase(ScrollingModel aScrollingModel)
		{
			// Tiny when the bar cannot hold both arrows, both stops, a minimum thumb and 4 spare
			// pixels; arrow 17, stop 1 and minimum 8 give a limit of 48.
			int lTinyScrollbarLength = 4 + aScrollingModel.Style.ArrowButtonLength * 2 + aScrollingModel.Style.StopThickness * 2 + aScrollingModel.Style.MinimumThumbLength;
			return (aScrollingModel.ScrollBarLength < lTinyScrollbarLength);
		}

		private static bool IsTitanCase(ScrollingModel aScrollingModel)
		{
			int lAvailableScrollLength = aScrollingModel.ScrollBarLength - (aScrollingModel.Style.ArrowButtonLength * 2 + aScrollingModel.Style.StopThickness * 2); 
			float lRatio = ((float)aScrollingModel.ScrollBarLength) / ((float)aScrollingModel.VirtualLength);
			// Thumb length if it were proportional: bar 200 over virtual 10000 with arrow 17 and
			// stop 1 gives 164 × 0.02 ≈ 3, below a minimum of 8, so titan.
			int lThumbLength = (int)Math.Round(lAvailableScrollLength * lRatio);
			return (lThumbLength < aScrollingModel.Style.MinimumThumbLength);
		}

		public static Calibrator CreateCalibrator(ScrollingModel aScrollingModel)
		{
			Type lType;
			
			if (IsTinyCase(aScrollingModel))
			{
				lType = aScrollingModel.TinyCalibratorType;
			}
			else if (IsTitanCase(aScrollingModel))
			{
				lType = aScrollingModel.TitanCalibratorType;
			}
			else
			{
				lType = aScrollingModel.NormalCalibratorType;
			}

			object[] lArguments;			
			Calibrator lCalibrator;

			lArguments = new object[] { aScrollingModel };
			lCalibrator = (Calibrator) Activator.CreateInstance(lType, lArguments);
			
			return lCalibrator;
		}
	}
}
