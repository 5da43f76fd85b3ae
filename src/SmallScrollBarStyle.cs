/*
 * Supplies the measurements of a mid-sized scroll bar look as constants, read through the public
 * properties of ScrollBarStyle.
 */
namespace quavono
{
	public class SmallScrollBarStyle : ScrollBarStyle
	{
		protected override int GetRunnerThickness()
		{
			return 11;
		}
		
		protected override int GetRunnerAccentThickness()
		{
			return 1;
		}
		
		protected override int GetStopThickness()
		{
			// A stop thickness of 0 means sums such as the available scroll length in
			// SteppedTitanCalibrator set aside no room for stops. For example, with arrow buttons
			// 13 long, a 100-pixel bar leaves 100 - 26 = 74.
			return 0;
		}
		
		protected override int GetStopLength()
		{
			return 11;
		}

		protected override int GetArrowThickness()
		{
			return 3;
		}
		
		protected override int GetArrowLength()
		{
			return 7;
		}

		protected override int GetArrowButtonLength()
		{
			return 13;
		}

		protected override int GetArrowButtonThickness()
		{
			return 11;
		}

		protected override int GetThumbThickness()
		{
			return 11;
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
			return 11;
		}
		
		protected override int GetScrollBarThickness()
		{
			return 11;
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
