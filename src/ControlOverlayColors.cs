/*
 * Holds an overlay's single fill color and a flag saying whether to draw it. Each setter calls
 * TriggerChanged after storing.
 */
using System.Drawing;

namespace quavono
{
	public class ControlOverlayColors : ControlColors
	{
		private bool  _ShowFill;
		private Color _Fill;

		// Constructors

		public ControlOverlayColors()
		{
			// Fill is drawn by default; the color stays the default Color until a theme or caller
			// sets it.
			_ShowFill      = true;
		}

		// ControlColors overrides

		protected override void InternalCopy(ControlColors aControlColors)
		{
			// The argument must be a ControlOverlayColors, or the cast throws.
			ControlOverlayColors controlOverlayColors = (ControlOverlayColors)aControlColors;

			_ShowFill      = controlOverlayColors._ShowFill;
			_Fill          = controlOverlayColors._Fill;
		}

		// Properties

		public bool ShowFill
		{
			get { return _ShowFill; }
			set { _ShowFill = value; TriggerChanged(); }
		}

		public Color Fill
		{
			get { return _Fill; }
			set { _Fill = value; TriggerChanged(); }
		}
	}
}
