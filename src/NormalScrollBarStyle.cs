/*
 * Supplies the measurements of the default full-size scroll bar look as constants.
 * VerticalScrollBar and VerticalScrollThumb both start out with an instance of this style.
 */
namespace quavono
{
	public class NormalScrollBarStyle : ScrollBarStyle
	{
		protected override int GetRunnerThickness()
		{
			return 13;
		}
		
		protected override int GetRunnerAccentThickness()
		{
			return 1;
		}
		
		protected override int GetStopThickness()
		{
			return 3;
		}
		
		protected override int GetStopLength()
		{
			return 16;
		}

		protected override int GetArrowThickness()
		{
			return 4;
		}
		
		protected override int GetArrowLength()
		{
			return 8;
		}

		/// <summary>
		/// With arrow buttons 14 long and stops 3 thick, SteppedTitanCalibrator takes 14*2 + 3*2 =
		/// 34 pixels off the bar length, so a 200-pixel bar leaves 166 for the thumb and runner.
		/// </summary>
		protected override int GetArrowButtonLength()
		{
			return 14;
		}

		protected override int GetArrowButtonThickness()
		{
			return 16;
		}

		protected override int GetThumbThickness()
		{
			return 15;
		}
		
		protected override int GetThumbLengthAccentThickness()
		{
			return 1;
		}
		
		protected override int GetBumperThickness()
		{
			return 2;
		}
		
		protected override int GetBumperLength()
		{
			return 15;
		}
		
		protected override int GetScrollBarThickness()
		{
			return 16;
		}
		
		protected override int GetMinimumThumbLength()
		{
			return 8;
		}
		
		protected override int GetBorderThickness()
		{
			return 1;
		}
	}
}
