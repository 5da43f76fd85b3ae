/*
 * Wraps each change to a control's Bounds in a BeginUpdate/EndUpdate pair. The constructor
 * subscribes to the four before/after size and location events of that Bounds. Each before handler
 * calls BeginUpdate and each after handler calls EndUpdate. Both calls are skipped unless Enabled
 * is true and the control has a Form, and Enabled starts false, so a new refresher does nothing
 * until it is switched on.
 */
using System.Drawing;
using BoundsAfterLocationChangedDelegate=quavono.BoundsAfterLocationChangedDelegate;
using BoundsBeforeLocationChangedDelegate=quavono.BoundsBeforeLocationChangedDelegate;
using BoundsAfterSizeChangedDelegate=quavono.BoundsAfterSizeChangedDelegate;
using BoundsBeforeSizeChangedDelegate=quavono.BoundsBeforeSizeChangedDelegate;

namespace quavono
{
	public class BoundsChangedRefresher
	{
		public BoundsChangedRefresher( Control aControl )
		{
			_Control = aControl;

			_Control.Bounds.BeforeSizeChanged += new BoundsBeforeSizeChangedDelegate( this.BoundsBeforeSizeChangedHandler );
			_Control.Bounds.AfterSizeChanged += new BoundsAfterSizeChangedDelegate( this.BoundsAfterSizeChangedHandler );
			_Control.Bounds.BeforeLocationChanged += new BoundsBeforeLocationChangedDelegate( this.BoundsBeforeLocationChangedHandler );
			_Control.Bounds.AfterLocationChanged += new BoundsAfterLocationChangedDelegate( this.BoundsAfterLocationChangedHandler );
		}
	
		void BoundsBeforeSizeChangedHandler(
			Bounds aBounds,
			Size aNewSize,
			Size aOldSize,
			Size aDelta)
		{ 	
			// Bounds raises its before event ahead of storing the new size and its after event
			// once it is stored, so this call and the one in the after handler bracket the change
			// itself.
			if (_Enabled && _Control.Form != null)
			{
				_Control.BeginUpdate();
			}
		}

		void BoundsAfterSizeChangedHandler(
			Bounds aBounds,
			Size aNewSize,
			Size aOldSize,
			Size aDelta)
		{ 	
			if (_Enabled && _Control.Form != null)
			{
				_Control.EndUpdate();
			}
		}
	
		void BoundsBeforeLocationChangedHandler(
			Bounds aBounds,
			Point aNewLocation,
			Point aOldLocation,
			Point aDelta)
		{ 	
			if (_Enabled && _Control.Form != null)
			{
				_Control.BeginUpdate();
			}

		}

		void BoundsAfterLocationChangedHandler(
			Bounds aBounds,
			Point aNewLocation,
			Point aOldLocation,
			Point aDelta)
		{ 	
			if (_Enabled && _Control.Form != null)
			{
				_Control.EndUpdate();
			}
		}

		/// <summary>
		/// Read on every event, so setting it takes effect from the next bounds change onward.
		/// </summary>
		public bool Enabled
		{ 
			get { return _Enabled; }
			set { _Enabled = value; }
		}

		Control _Control; 
		bool _Enabled;
	}
}
