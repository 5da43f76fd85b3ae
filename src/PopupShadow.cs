/*
 * A disabled control that sits behind a popup, sized from the popup's bounds plus its
 * ShadowThickness. CalculateBounds first decides the vertical offset from the triggering control's
 * width and any SetVerticalOffsetShadow handler, then writes that choice back to the popup. It
 * then shifts or grows the rectangle on each axis.
 */
using quavono;
using Delegates = quavono;
using System.Drawing;

namespace quavono
{
	public class PopupShadow : Control
	{
		private Popup _Popup;
		private Delegates.SetVerticalOffsetShadowDelegate _SetVerticalOffsetShadowDelegate;
		
		public PopupShadow(Popup aPopup)
		{
			BoundsRefresher.Enabled = false;

			Enabled = false;
			_Popup = aPopup;

			if (_Popup.TriggeringControl != null)
				CalculateVerticalOffsetShadow(_Popup.TriggeringControl.Bounds.Width);

			CalculateBounds();
		}

		/* Public Methods */
		public void CalculateVerticalOffsetShadow(int aWidth)
		{
			// For example, a 120-pixel-wide popup under an 80-pixel control gets a vertical
			// offset, and an 80-pixel popup does not.
			_Popup.VerticalOffsetShadow = _Popup.Bounds.Width > aWidth;
		}

		public void CalculateBounds()
		{
			if (_Popup.TriggeringControl != null)
				CalculateVerticalOffsetShadow(_Popup.TriggeringControl.Bounds.Width);

			bool lVerticalOffsetShadow = _Popup.VerticalOffsetShadow;

			// Handlers receive the computed flag by reference and may overrule it before it is
			// stored on the popup.
			TriggerSetVerticalOffsetShadow(ref lVerticalOffsetShadow);

			_Popup.VerticalOffsetShadow = lVerticalOffsetShadow;
			Bounds = _Popup.Bounds;

			// With an empty popup size, the shadow keeps the popup's bounds unchanged.
			if (_Popup.Bounds.Size != Size.Empty)
			{
				int lOffsetX = 0;
				int lOffsetY = 0;

				// Each axis either shifts by the thickness or grows by it. Take a popup at (10,
				// 20) sized 100 by 50, with thickness 4, horizontal offset on, vertical offset off
				// and VerticalOffset 0: the result is (14, 20) sized 100 by 54.
				if (_Popup.HorizontalOffsetShadow) lOffsetX = _Popup.ShadowThickness;
				else Bounds.Width += _Popup.ShadowThickness;

				if (_Popup.VerticalOffsetShadow) lOffsetY = _Popup.ShadowThickness;
				else Bounds.Height += _Popup.ShadowThickness;

				// Moving down one pixel while shrinking by one keeps the bottom edge where it was.
				if (_Popup.VerticalOffset == 1)
				{
					lOffsetY += 1;
					Bounds.Height -= 1;
				}

				Bounds.Offset(lOffsetX, lOffsetY);
			}
		}

		/* Properties */
		public Popup Popup
		{
			get { return _Popup; }
		}

		/* Events */

		/*----------------- SetVerticalOffsetShadow ------------------*/
		private void TriggerSetVerticalOffsetShadow(ref bool aVerticalOffsetShadow)
		{
			if (_SetVerticalOffsetShadowDelegate != null)
				_SetVerticalOffsetShadowDelegate(ref aVerticalOffsetShadow);
		}

		public event Delegates.SetVerticalOffsetShadowDelegate SetVerticalOffsetShadow
		{
			add
			{
				_SetVerticalOffsetShadowDelegate = (Delegates.SetVerticalOffsetShadowDelegate)
					Delegator.Add(_SetVerticalOffsetShadowDelegate, value);
			}

			remove
			{
				_SetVerticalOffsetShadowDelegate = (Delegates.SetVerticalOffsetShadowDelegate)
					Delegator.Remove(_SetVerticalOffsetShadowDelegate, value);
			}
		}
	}
}
