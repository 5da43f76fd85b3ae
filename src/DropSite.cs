/*
 * Defines drop targets and the collections the drag controller keeps them in. A DropSite wraps a
 * landing-zone control, tests hits against that control's clipped form bounds, and offers no-op
 * hooks that the controller calls during a drag. By default it supports no droid, so a subclass
 * must override SupportsDroid to take part. Both collections throw on a duplicate Add or on
 * removing an absent item, and DropSiteCollection can look up the first site whose area a
 * rectangle touches.
 */
using System;
using System.Collections;
using System.Drawing;

namespace quavono
{
	//================================================================================================
	public class DropSite {
		private Control _LandingZone;
	
		//------------------------------------------------------------------------
		public DropSite(Control aLandingZone) {
			_LandingZone = aLandingZone;
		}

		//------------------------------------------------------------------------
		virtual public bool Contains(Point aFormPoint) {
			// True when the form point falls inside the landing zone's visible, clipped area.
			return _LandingZone.CalculatedBounds.FormClipped.Contains(aFormPoint);
		}

		//------------------------------------------------------------------------
		virtual public bool Contains(Rectangle aFormRectangle) {
			// Any overlap counts; the face need not lie wholly inside the zone. Example: a zone at
			// (0, 0, 50, 50) and a face at (40, 40, 20, 20) intersect.
			return _LandingZone.CalculatedBounds.FormClipped.AsRectangle.IntersectsWith(aFormRectangle);
		}

		//------------------------------------------------------------------------
		virtual public bool SupportsDroid(DragDroid aDroid) {return false;}
		virtual public void Start() {}
		virtual public void FirstHover(DragDroid aDragDroid) {}
		virtual public void BeforeHover(DragDroid aDragDroid) {}
		virtual public void Hover(DragDroid aDragDroid) {}
		virtual public void Land(DragDroid aDragDroid) {}
		virtual public void Leave(DragDroid aDragDroid) {}
		virtual public void End() {}
	}

	//======================================================================================
	public class DropSiteCollection : CollectionBase {
		public void Add(DropSite aDropSite) {
			// Duplicates are detected by ArrayList.Contains, which uses Equals.
			if (InnerList.Contains(aDropSite)) {
				throw(new Exception(GetType().FullName + String.Format(".Add(): {0} already in collection.", aDropSite)));
			}
			InnerList.Add(aDropSite);
		}

		//------------------------------------------------------------------------
		public bool Contains(DropSite aDropSite) {
			return InnerList.Contains(aDropSite);
		}

		//------------------------------------------------------------------------
		public DropSite Find(Rectangle aFormRectangle) {
			DropSite zResult = null;
			int c = 0;
			// Scans in insertion order and stops at the first hit, so earlier sites take priority
			// where areas overlap; null when none match or the collection is empty.
			while (c < InnerList.Count && zResult == null) {
				DropSite zDropSite = (DropSite)this[c];
				if (zDropSite.Contains(aFormRectangle)) {
					zResult = zDropSite;
				} else {
					c ++;
				}
			}
			return zResult;
		}

		//------------------------------------------------------------------------
		public void Remove(DropSite aDropSite) {
			if (InnerList.Contains(aDropSite) == false) {
				throw(new Exception(GetType().FullName + String.Format(".Remove(): {0} not in collection.", aDropSite)));
			}
			InnerList.Remove(aDropSite);
		}

		//------------------------------------------------------------------------
		public DropSite this[Rectangle aFormRectangle] {
			get {
				// The controller uses this indexer to hit-test the face rectangle.
				DropSite zResult = Find(aFormRectangle);
				return zResult;
			}
		}

		//------------------------------------------------------------------------
		public DropSite this[int aIndex] {
			get {
				return (DropSite)InnerList[aIndex];
			}
		}
	}

	//======================================================================================
	public class IDropSiteFactoryCollection : CollectionBase {
		public void Add(IDropSiteFactory aIDropSiteFactory) {
			// Same duplicate rule as DropSiteCollection.Add, applied to factories.
			if (InnerList.Contains(aIDropSiteFactory)) {
				throw(new Exception(GetType().FullName + String.Format(".Add(): {0} already in collection.", aIDropSiteFactory)));
			}
			InnerList.Add(aIDropSiteFactory);
		}

		//------------------------------------------------------------------------
		public bool Contains(IDropSiteFactory aIDropSiteFactory) {
			return InnerList.Contains(aIDropSiteFactory);
		}

		//------------------------------------------------------------------------
		public void Remove(IDropSiteFactory aIDropSiteFactory) {
			if (InnerList.Contains(aIDropSiteFactory) == false) {
				throw(new Exception(GetType().FullName + String.Format(".Remove(): {0} not in collection.", aIDropSiteFactory)));
			}
			InnerList.Remove(aIDropSiteFactory);
		}

		//------------------------------------------------------------------------
		public IDropSiteFactory this[int aIndex] {
			get {
				return (IDropSiteFactory)InnerList[aIndex];
			}
		}
	}
}
