/*
 * Supplies the fixed pixel measurements of the most compact scroll bar look. Each override returns
 * a constant that ScrollBarStyle exposes through a matching public property, so instances hold no
 * state and any two behave the same.
 */
namespace quavono
{
	public class MiniScrollBarStyle : ScrollBarStyle
	{
		protected override int GetRunnerThickness()
		{
			return 7;
		}
		
		protected override int GetRunnerAccentThickness()
		{
			return 1;
		}
		
		protected override int GetStopThickness()
		{
			return 2;
		}
		
		protected override int GetStopLength()
		{
			return 9;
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
			return 7;
		}

		protected override int GetArrowButtonThickness()
		{
			return 9;
		}

		protected override int GetThumbThickness()
		{
			return 8;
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
			return 8;
		}
		
		/// <summary>
		/// The overall thickness of 9 matches the arrow button thickness, and VerticalScrollBar
		/// takes its width from this value.
		/// </summary>
		protected override int GetScrollBarThickness()
		{
			return 9;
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
