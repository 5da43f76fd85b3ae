/*
 * Turns a ContainerColors object into border pens on demand, reading each color at the moment of
 * access.
 */
using System.Drawing;

namespace quavono
{
	public class ContainerPens
	{
		private ContainerColors _Colors;

		// Constructors

		public ContainerPens(ContainerColors aContainerColors)
		{
			_Colors = aContainerColors;
		}

		// Pen accessors

		public Pen Border
		{
			// Each getter returns a new 1-pixel Pen that the caller owns.
			get { return new Pen(_Colors.Border); }
		}

		public Pen HotBorder
		{
			get { return new Pen(_Colors.HotBorder); }
		}

		public Pen DisabledBorder
		{
			get { return new Pen(_Colors.DisabledBorder); }
		}
	}
}
