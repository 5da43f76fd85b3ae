/*
 * Hosts dragged faces on a form overlay and drives a drag through its drop sites.
 * DragOverlayController runs Start, Drag, End and Cancel in that order. Factories are told before
 * and after each drag, and the droid is moved onto the overlay. Registered sites are filtered to
 * those that support the droid, and the first compatible site that intersects the face's clipped
 * form bounds becomes the active one. Hover, leave and land calls follow changes of the active
 * site, and the DragBlaster is shown, moved, updated or hidden unless the droid draws in XOR mode.
 */
using System.Drawing;

namespace quavono
{
	//================================================================================
	public class DragOverlay : FormOverlay {
		private DragOverlayController _Controller;

		//--------------------------------------------------------------------------------
		public DragOverlay() {
			// The controller keeps this overlay so it can hand it to the droid's Start and reach
			// the form's DragBlaster.
			_Controller = new DragOverlayController(this);
			((IChildrenChangedRefresher)this).Refresher.Enabled = false;
		}

		//--------------------------------------------------------------------------------
		public DragOverlayController Controller {get {return _Controller;}}
	}

	//================================================================================
	public class DragOverlayController : IDragPilot {
		//-------------------------------------------------------------------------------
		private DropSiteCollection _DropSites;
		/// <summary>
		/// The sites in _DropSites that accept the current droid; rebuilt at each Start and cleared
		/// at End and Cancel.
		/// </summary>
		private DropSiteCollection _CompatibleDropSites;
		/// <summary>
		/// The compatible site under the face, or null when the face is over none.
		/// </summary>
		private DropSite _ActiveDropSite;
		private DragDroid _Droid;
		private IDropSiteFactoryCollection _DropSiteFactories;
		private DragOverlay _DragOverlay;

		//-------------------------------------------------------------------------------
		public DragOverlayController(DragOverlay aDragOverlay) {
			_DragOverlay = aDragOverlay;
			_DropSites = new DropSiteCollection();
			_CompatibleDropSites = new DropSiteCollection();
			_DropSiteFactories = new IDropSiteFactoryCollection();
		}

		//-------------------------------------------------------------------------------
		private void ComputeCompatibleSites() {
			// Filtering keeps registration order, which matters because the rectangle lookup
			// returns the first match.
			_CompatibleDropSites.Clear();
			foreach (DropSite zDropSite in _DropSites) {
				if (zDropSite.SupportsDroid(_Droid) == true) {
					_CompatibleDropSites.Add(zDropSite);
				}
			}
		}

		//-------------------------------------------------------------------------------
		public void Start(DragDroid aDroid) {
			_Droid = aDroid;

			//..................
			foreach (IDropSiteFactory zDropSiteFactory in _DropSiteFactories) {
				// BeforeDrag runs before compatibility is computed, so any site added to DropSites
				// here is considered for this drag.
				zDropSiteFactory.BeforeDrag(_Droid);
			}

			//..................
			_Droid.Start(_DragOverlay);

			//..................
			ComputeCompatibleSites();

			//..................
			foreach (DropSite zDropSite in _CompatibleDropSites) {
				zDropSite.Start();
			}

			//..................
			_ActiveDropSite = _CompatibleDropSites[_Droid.Face.CalculatedBounds.FormClipped.AsRectangle];
			if (_ActiveDropSite != null) {
				_ActiveDropSite.FirstHover(_Droid);
			}

			//..................
			if (_Droid.IsXOR==false) {
				// In XOR mode the controller never shows, moves or hides the face through the
				// DragBlaster.
				_DragOverlay.Form.PaintDeck.DragBlaster.ShowControl(_Droid.Face);
			}
		}

		//-------------------------------------------------------------------------------
		public void Drag(Point aDragDelta) {
			//..................
			DropSite zAlreadyHoveredSite = _ActiveDropSite;
			// The hit test runs before _Droid.Drag moves the face below, so the active site
			// reflects the position from the previous step.
			_ActiveDropSite = _CompatibleDropSites[_Droid.Face.CalculatedBounds.FormClipped.AsRectangle];
			if (zAlreadyHoveredSite != null) {
				// Leave is sent only when there was a site and it is no longer the active one.
				if (zAlreadyHoveredSite != _ActiveDropSite) {
					zAlreadyHoveredSite.Leave(_Droid);
				}
			}

			//..................
			bool zStyleHasChanged = false;
			if (_ActiveDropSite != null) {
				// A newly entered site, including one entered from no site, gets FirstHover and
				// marks the drawing for a full update.
				if (_ActiveDropSite != zAlreadyHoveredSite) {
					zStyleHasChanged = true;
					_ActiveDropSite.FirstHover(_Droid);
				}
			}

			//..................
			if (_ActiveDropSite != null) {
				// BeforeHover runs before the face moves and Hover after, so a site can see both
				// positions.
				_ActiveDropSite.BeforeHover(_Droid);
			}

			//..................
			_Droid.Drag(aDragDelta);

			//..................
			if (_ActiveDropSite != null) {
				_ActiveDropSite.Hover(_Droid);
			}

			//..................
			if (zStyleHasChanged) {
				// A site change calls UpdateControl even in XOR mode, while MoveControl is skipped
				// in XOR mode.
				_DragOverlay.Form.PaintDeck.DragBlaster.UpdateControl(_Droid.Face);
			} else {
				if(_Droid.IsXOR==false) {
					_DragOverlay.Form.PaintDeck.DragBlaster.MoveControl(_Droid.Face);
				}
			}
		}

		//-------------------------------------------------------------------------------
		public void End() {
			if (_Droid.IsXOR==false) {
				_DragOverlay.Form.PaintDeck.DragBlaster.HideControl(_Droid.Face);
			}
			if (_ActiveDropSite != null) {
				// The droid's InternalLand runs before the site's own Land.
				_Droid.Land(_ActiveDropSite);
				_ActiveDropSite.Land(_Droid);
			}
			// Every compatible site gets End, whether or not it was hovered.
			foreach (DropSite zDropSite in _CompatibleDropSites) {
				zDropSite.End();
			}
			// The droid goes back to its original parent only after all sites have ended.
			_Droid.End();

			foreach (IDropSiteFactory zDropSiteFactory in _DropSiteFactories) {
				zDropSiteFactory.AfterDrag(_Droid);
			}

			// State is reset for the next drag; Start must run again before Drag, End or Cancel,
			// since they all use _Droid.
			_ActiveDropSite = null;
			_Droid = null;
			_CompatibleDropSites.Clear();
		}

		//-------------------------------------------------------------------------------
		public void Cancel() {
			if (_Droid.IsXOR==false) {
				_DragOverlay.Form.PaintDeck.DragBlaster.HideControl(_Droid.Face);
			}
			if (_ActiveDropSite != null) {
				// On cancel the active site gets Leave instead of Land.
				_ActiveDropSite.Leave(_Droid);
			}
			foreach (DropSite zDropSite in _CompatibleDropSites) {
				zDropSite.End();
			}
			// Restores the face's original parent and location and detaches any stacked faces.
			_Droid.Cancel();

			foreach (IDropSiteFactory zDropSiteFactory in _DropSiteFactories) {
				// Factories get AfterDrag on cancel as well as on a normal end.
				zDropSiteFactory.AfterDrag(_Droid);
			}

			_ActiveDropSite = null;
			_Droid = null;
			_CompatibleDropSites.Clear();
		}

		//-------------------------------------------------------------------------------
		public IDropSiteFactoryCollection DropSiteFactories {
			get {return _DropSiteFactories;}
		}

		//-------------------------------------------------------------------------------
		public DropSiteCollection DropSites {
			get {return _DropSites;}
		}
	}
}
