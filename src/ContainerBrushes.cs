/*
 * Turns a ContainerColors object into solid brushes on demand. Each color is read at the moment of
 * access, so later color edits reach the next brush made.
 */
using System.Drawing;

namespace quavono
{
	public class ContainerBrushes
	{
		/// <summary>
		/// Held by reference, so it follows edits made to the colors object after construction.
		/// </summary>
		private ContainerColors _Colors;

		// Constructors

		public ContainerBrushes(ContainerColors aContainerColors)
		{
			_Colors = aContainerColors;
		}

		// Brush accessors

		public Brush Fill
		{
			// Every getter here builds a new SolidBrush, which the caller owns and has to dispose.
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

		public Brush Border
		{
			get { return new SolidBrush(_Colors.Border); }
		}

		public Brush HotBorder
		{
			get { return new SolidBrush(_Colors.HotBorder); }
		}

		public Brush DisabledBorder
		{
			get { return new SolidBrush(_Colors.DisabledBorder); }
		}
	}
}
