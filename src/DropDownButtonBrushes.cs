using System.Drawing;

namespace quavono
{
	/// <summary>
	/// A collection of Brushes used for the given DropDownButton
	/// </summary>
	public class DropDownButtonBrushes
	{
		/// <summary>
		/// Reference to the class containing the button colors
		/// </summary>
		private DropDownButtonColors _Colors;

		/// <summary>
		/// Instantiates a new instance of the DropDownButtonBrushes class
		/// </summary>
		public DropDownButtonBrushes( DropDownButtonColors aDropDownButtonColors )
		{
			_Colors	= aDropDownButtonColors;
		}

		/// <summary>
		/// Brushes used based on the drawn state of the Button
		/// </summary>
		public Brush Fill
		{
			// A new SolidBrush is created on every get and never disposed by this class; the
			// caller owns it and should dispose it.
			get { return new SolidBrush( _Colors.Fill ); }
		}

		/// <summary>
		/// Each property reads the current color from _Colors when called, so a color change takes
		/// effect on the next get.
		/// </summary>
		public Brush HotFill
		{
			get { return new SolidBrush( _Colors.HotFill ); }
		}

		public Brush DisabledFill
		{
			get { return new SolidBrush( _Colors.DisabledFill ); }
		}

		public Brush DownFill
		{
			get { return new SolidBrush( _Colors.DownFill ); }
		}

		public Brush SelectedFill
		{
			get { return new SolidBrush( _Colors.SelectedFill ); }
		}

		public Brush DisabledSelectedFill
		{
			get { return new SolidBrush( _Colors.DisabledSelectedFill ); }
		}

		/// <summary>
		/// Brushes used based on the drawn state of the Button
		/// </summary>
		public Brush Arrow
		{
			// Arrow brushes follow the same rule: a new brush on every call, owned by the caller.
			get { return new SolidBrush( _Colors.Arrow ); }
		}

		public Brush HotArrow
		{
			get { return new SolidBrush( _Colors.HotArrow ); }
		}

		public Brush DisabledArrow
		{
			get { return new SolidBrush( _Colors.DisabledArrow ); }
		}

		public Brush DownArrow
		{
			get { return new SolidBrush( _Colors.DownArrow ); }
		}

		public Brush SelectedArrow
		{
			get { return new SolidBrush( _Colors.SelectedArrow ); }
		}

		public Brush DisabledSelectedArrow
		{
			get { return new SolidBrush( _Colors.DisabledSelectedArrow ); }
		}
	}
} // namespace quavono
