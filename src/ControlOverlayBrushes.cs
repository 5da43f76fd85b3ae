/*
 * Makes a new solid brush from an overlay's current Fill color on each access, leaving the caller
 * to dispose it.
 */
using System.Drawing;

namespace quavono
{
	public class ControlOverlayBrushes
	{
		private ControlOverlayColors _Colors;

		// Constructors

		public ControlOverlayBrushes(ControlOverlayColors aControlOverlayColors)
		{
			_Colors = aControlOverlayColors;
		}

		// Brush accessors

		public Brush Fill
		{
			get { return new SolidBrush(_Colors.Fill); }
		}
	}
}
