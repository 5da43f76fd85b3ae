/*
 * Chooses which band spring becomes hot as the mouse moves, and prefers a spring whose wing area
 * holds the form mouse point over one whose hot lense bounds hold it. MouseMove keeps a new hot
 * control that is itself a BandSpring. Otherwise, while the current hot control is a BandSpring,
 * it searches the shared list. Whatever it chooses goes to the base SetHotControl, and unlike the
 * base MouseMove no selector rules are run.
 */
namespace quavono
{
	using System;
	using System.Collections;
	using System.Drawing;

	public class BandSpringHotControlSelector : HotControlSelector
	{
		private ArrayList _BandSprings;

		public BandSpringHotControlSelector(ArrayList aBandSprings)
		{
			_BandSprings = aBandSprings;
		}

		/// <summary>
		/// Scans every spring, so among visible springs whose wing area holds the point the last
		/// one in list order wins. A hot lense hit is only a fallback, used when no wing area
		/// matched. Example: A with a wing hit and B with a lense hit gives A; only B hit gives B;
		/// no hit gives null.
		/// </summary>
		private BandSpring FindHotBandSpring()
		{
			Point lMouseMovePoint = this.HotControl.Mouse.FormMouseMovePoint;
			BandSpring lBestHotBandSpring = null;
			BandSpring lBestHotLenseBandSpring = null;
			foreach (BandSpring lBandSpring in _BandSprings)
			{
				if (lBandSpring.Visible)
				{
					if (lBandSpring.WingArea.Contains(lMouseMovePoint))
					{	
						lBestHotBandSpring = lBandSpring;
					}
					else if (lBandSpring.HotLense.Bounds.Contains(lMouseMovePoint))
					{
						lBestHotLenseBandSpring = lBandSpring;
					}
				}
			}
			BandSpring lResult = null;
			if (lBestHotBandSpring != null)
			{
				lResult = lBestHotBandSpring;
			}
			else if (lBestHotLenseBandSpring != null)
			{
				lResult = lBestHotLenseBandSpring;
			}
			return lResult;
		}

		/// <summary>
		/// Unlike FindHotBandSpring, this stops at the first visible spring whose wing area holds
		/// the point, so earlier springs win, and hot lenses are ignored.
		/// </summary>
		private BandSpring FindWingBandSpring()
		{
			BandSpring lBestBandSpring = null;
			Point lMouseMovePoint = this.HotControl.Mouse.FormMouseMovePoint;
			for (int lI = 0; lBestBandSpring == null && lI < _BandSprings.Count; lI++)
			{
				BandSpring lBandSpring = (BandSpring)_BandSprings[lI];
				if (lBandSpring.Visible && lBandSpring.WingArea.Contains(lMouseMovePoint))
				{	
					lBestBandSpring = lBandSpring;
				}
			}
			return lBestBandSpring;
		}

		public override void MouseMove(Control aNewHotControl)
		{
			Control lNewHotControl = aNewHotControl;
			if (aNewHotControl is BandSpring)
			{
				BandSpring lNewHotBandSpring = (BandSpring) aNewHotControl;
				lNewHotControl = lNewHotBandSpring;
			}
			else if (this.HotControl is BandSpring)
			{
				// While the mouse stays inside the current spring's scrolled hot lense bounds, a
				// wing hit may take over; otherwise the current spring stays hot even when
				// aNewHotControl is some other control.
				if (this.HotControl.HotLense.CalculatedBounds.Scrolled.Contains(this.HotControl.HotLense.MouseMovePoint))
				{
					BandSpring lBestWingBandSpring = this.FindWingBandSpring();
					if (lBestWingBandSpring != null)
					{
						lNewHotControl = lBestWingBandSpring;
					}
					else
					{
						lNewHotControl = this.HotControl;
					}
				}
				else
				{
					// Outside the lense the wider search runs; if it finds nothing, the control
					// passed in is kept.
					BandSpring lBestBandSpring = this.FindHotBandSpring();
					if (lBestBandSpring != null)
					{
						lNewHotControl = lBestBandSpring;
					}
				}
			}
			this.SetHotControl(lNewHotControl);
		}
	}
}
