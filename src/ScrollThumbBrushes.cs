/*
 * Wraps a ScrollThumbColors instance and hands out a solid brush for each thumb fill and bumper
 * state. Each brush is built from the color the instance holds at the moment of the read.
 */
using System.Drawing;

namespace quavono
{
	public class ScrollThumbBrushes
	{
		/// <summary>
		/// Held by reference, so later changes to these colors reach brushes made afterwards.
		/// </summary>
		private ScrollThumbColors _Colors;
		
		public ScrollThumbBrushes(ScrollThumbColors aScrollThumbColors)
		{
			_Colors = aScrollThumbColors;
		}
		
		public Brush Fill
		{
			get { return new SolidBrush(_Colors.Fill); }
		}
		
		public Brush HotFill
		{
			get { return new SolidBrush(_Colors.HotFill); }
		}
		
		public Brush DisabledFill
		{
			get { return new SolidBrush(_Colors.DisabledFill); }
		}
		
		public Brush DownFill
		{
			get { return new SolidBrush(_Colors.DownFill); }
		}
		
		public Brush Bumper
		{
			get { return new SolidBrush(_Colors.Bumper); }
		}
		
		public Brush HotBumper
		{
			get { return new SolidBrush(_Colors.HotBumper); }
		}

		public Brush DisabledBumper
		{
			get { return new SolidBrush(_Colors.DisabledBumper); }
		}
		
		public Brush DownBumper
		{
			get { return new SolidBrush(_Colors.DownBumper); }
		}
	}
}
