/*
 * Paints the hot control, or the lens standing in for it, onto a graphics surface in three layers:
 * background, then foreground, then a jig outline drawn only when the painted control has no popup
 * parent. AfterFormPaint runs the same paint into the shared offscreen bitmap once the form has
 * painted, and only when the hot control has a lens.
 */
using System.Drawing;

namespace quavono
{
	public class BorderControlHotControlBlaster : HotControlBlaster
	{
		public BorderControlHotControlBlaster
			( Bitmap aOffscreen, BooleanStateCounter aLocked, CacheMode aCacheMode )
			: base( aOffscreen, aLocked, aCacheMode )
		{}

		/// <summary>
		/// Returns the rectangle it painted, so callers can copy that area onward.
		/// </summary>
		protected override Rectangle InternalPaintHot( Graphics aGraphics, Control aHotControl )
		{
			Rectangle hotRectangle = OffscreenToSnapShot( aHotControl );

			// Choices for the paint above are the hot control or the hot control's lense
			Control paintThis = aHotControl;

			// Substitute the hot control's lense if assigned.
			if( aHotControl.HotLense != null )
			{
				paintThis = aHotControl.HotLense;
			}

			// Background goes first so the in-place foreground paint lands on top of it.
			BackgroundPaintTube tube = new BackgroundPaintTube( paintThis );
			tube.PaintBackground( aGraphics, hotRectangle );
			InPlacePaintTube foreTube = new InPlacePaintTube( paintThis );
			foreTube.Paint( aGraphics );

			// Controls with a popup parent skip the jig.
			if( paintThis.PopupParent == null )
			{
				JigPaintTube jigTube = new JigPaintTube( Form.PopupOverlay );
				jigTube.PaintJig( aGraphics, hotRectangle );
			}
			return hotRectangle;
		}

		protected override void AfterFormPaint()
		{
			Control c = Form.ControlSystem.HotControlSelector.HotControl;
			if( c != null &&
				c.HotLense != null )
			{
				// The Graphics over the offscreen bitmap is disposed as soon as the repaint
				// finishes.
				using( Graphics graphics = Graphics.FromImage( Offscreen ) )
				{
					InternalPaintHot( graphics, c );
				}
			}
		}
	}
}
