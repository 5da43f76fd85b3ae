/*
 * Turns a ContainerCellColors object into solid fill brushes on demand. Each color is read at the
 * moment of access.
 */
using System.Drawing;

namespace quavono
{
	public class ContainerCellBrushes
	{
		private ContainerCellColors _Colors;

		// Constructors

		public ContainerCellBrushes(ContainerCellColors aContainerCellColors)
		{
			_Colors = aContainerCellColors;
		}

		// Brush accessors
		
		public Brush Fill
		{
			// Each getter returns a new SolidBrush that the caller owns and must dispose.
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
	}
}
