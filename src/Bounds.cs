using System;
using System.Drawing;

using IResize=quavono.IResize;
using BoundsAfterLocationChangedDelegate=quavono.BoundsAfterLocationChangedDelegate;
using BoundsBeforeLocationChangedDelegate=quavono.BoundsBeforeLocationChangedDelegate;
using IResizeCollection=quavono.IResizeCollection;
using BoundsAfterSizeChangedDelegate=quavono.BoundsAfterSizeChangedDelegate;
using BoundsBeforeSizeChangedDelegate=quavono.BoundsBeforeSizeChangedDelegate;
using IBeforeBottomChanged=quavono.IBeforeBottomChanged;
using IBeforeHeightChanged=quavono.IBeforeHeightChanged;
using IBeforeLeftChanged=quavono.IBeforeLeftChanged;
using IBeforeRightChanged=quavono.IBeforeRightChanged;
using IBeforeTopChanged=quavono.IBeforeTopChanged;
using IBeforeWidthChanged=quavono.IBeforeWidthChanged;
using Delegator=quavono.Delegator;
using IEnforceSettingBoundsAssertion=quavono.IEnforceSettingBoundsAssertion;
using BoundsChangedDelegate=quavono.BoundsChangedDelegate;

namespace quavono
{
	/// <summary>
	/// Wraps a BoundsCore so that every edge, location or size change goes through a container
	/// adjustment hook and raises before/after events. Only one change may be in progress at a time
	/// unless enforcement is switched off.
	/// </summary>
	public class Bounds : IResize, IEnforceSettingBoundsAssertion
	{
		public Bounds()
		{
			_BoundsCore = new BoundsCore();
			// Enforcement is on by default, so a handler that tries to change these bounds during
			// a change throws.
			_EnforceSettingBoundsAssertion = true;
		}

		/// <summary>
		/// this() runs first and builds an empty core, which is then replaced; the enforcement flag
		/// set there is kept.
		/// </summary>
		public Bounds( Rectangle aRectangle ) : this() { _BoundsCore = new BoundsCore( aRectangle ); }

		public Bounds( Point aLocation, Size aSize ) : this() { _BoundsCore = new BoundsCore( new Rectangle( aLocation, aSize ) );}

		public Bounds( int aX, int aY, int aWidth, int aHeight ) : this() { _BoundsCore = new BoundsCore( new Rectangle( aX, aY, aWidth, aHeight ) );}

		public Bounds Clone()
		{
			Bounds clone = new Bounds();
			// Copy goes through SetLocation and SetSize, so the clone's hooks and events would
			// run, but a fresh clone has none attached yet.
			clone.Copy( this );
			return clone;
		}

		public void Copy( Bounds aBounds )
		{
			// Location is set before size, so listeners see two separate change notifications and
			// two Changed events.
			SetLocation( aBounds.Location );
			SetSize( aBounds.Size );
		}

		public void Copy( Rectangle aRectangle )
		{
			SetLocation( aRectangle.Location );
			SetSize( aRectangle.Size );
		}

		override public string ToString( )
		{
			return _BoundsCore.ToString();
		}

		//Public methods
		public bool Contains( int aX, int aY )
		{
			return  _BoundsCore.Contains( aX, aY );
		}

		public bool Contains( Point aPoint )
		{
			return _BoundsCore.Contains( aPoint );
		}

		public void Inflate( int aDeltaX, int aDeltaY )
		{
			// Grows every edge by the delta: a 10,10,20,20 box inflated by 5,3 becomes 5,7,30,26.
			// A negative delta shrinks it.
			int left = _BoundsCore.X - aDeltaX;
			int top = _BoundsCore.Y - aDeltaY;
			int width = _BoundsCore.Width + ( aDeltaX * 2 );
			int height = _BoundsCore.Height + ( aDeltaY * 2 );

			// Moves first and then resizes, so hooks and events fire as separate location and size
			// changes rather than through BoundsCore.Inflate.
			SetLocation( new Point( left, top ) );
			SetSize( new Size( width, height ) );
		}

		public void Inflate( Size aSize)
		{
			Inflate( aSize.Width, aSize.Height );
		}

		public void Intersect( Bounds aBounds )
		{
			// This writes the core directly and skips the hooks and events, so listeners are not
			// told about the narrowed bounds.
			_BoundsCore.Intersect( aBounds.AsRectangle );
		}

		public void Intersect( Rectangle aRectangle )
		{
			_BoundsCore.Intersect( aRectangle );
		}

		public bool IntersectsWith( Bounds aBounds )
		{
			return _BoundsCore.IntersectsWith( aBounds.AsRectangle );
		}

		public bool IntersectsWith( Rectangle aRectangle )
		{
			return _BoundsCore.IntersectsWith( aRectangle );
		}

		public void Offset( int aX, int aY )
		{
			int left = _BoundsCore.X + aX;
			int top = _BoundsCore.Y + aY;
			SetLocation( new Point( left, top ) );
		}

		public void Offset( Point aPoint )
		{
			Offset( aPoint.X, aPoint.Y );
		}

		/// <summary>
		/// If a hook or handler throws, _SettingBounds is still cleared, so later changes are not
		/// blocked.
		/// </summary>
		void SetLeft( int aLeft )
		{
			// If attempt to set bounds a second time (while we are already
			// setting bounds) throw an exception.

			if ( _SettingBounds && _EnforceSettingBoundsAssertion )
				throw new Exception( this.GetType().FullName + string.Format( ".SetLeft(): Cannot set bounds while setting bounds." ) );

			// Enter the setting bounds state.

			_SettingBounds = true;

			try
			{
			// Check with our container to see if it is OK with setting the bounds limits.

			if ( _IBeforeLeftChanged != null )
			{
				// The container may rewrite aLeft, and the delta and events below use the adjusted
				// value.
				_IBeforeLeftChanged.BeforeChange( ref aLeft );
			}

			// Calculate the delta and create a delta point and 
			// a new location so we can trigger our events.

			int deltaX = aLeft - _BoundsCore.Left;

			Point delta = new Point( deltaX, 0 );
			Point newLocation = new Point( aLeft, _BoundsCore.Top );
			Point oldLocation = _BoundsCore.Location;

			TriggerBeforeLocationChanged( newLocation, oldLocation, delta );

			// The rectangle keeps its width, so changing Left moves the whole box rather than
			// stretching it.
			_BoundsCore.Left = aLeft; 

			TriggerAfterLocationChanged( newLocation, oldLocation, delta );
		
			}
			finally
			{
				// Exit setting bounds state
				_SettingBounds = false;
			}
		}
	
		void SetTop( int aTop )
		{
			// If attempt to set bounds a second time (while we are already
			// setting bounds) throw an exception.

			if ( _SettingBounds && _EnforceSettingBoundsAssertion )
				throw new Exception( this.GetType().FullName + string.Format( ".SetLeft(): Cannot set bounds while setting bounds." ) );

			// Enter the setting bounds state.

			_SettingBounds = true;

			try
			{
			// Check with our container to see if it is OK with setting the bounds limits.

			if ( _IBeforeTopChanged != null )
			{
				_IBeforeTopChanged.BeforeChange( ref aTop );
			}

			// Calculate the delta and create a delta point and 
			// a new location so we can trigger our events.

			int deltaY = aTop - _BoundsCore.Top;

			Point delta = new Point( 0, deltaY );
			Point newLocation = new Point( _BoundsCore.Left, aTop );
			Point oldLocation = _BoundsCore.Location;

			TriggerBeforeLocationChanged( newLocation, oldLocation, delta );

			_BoundsCore.Top = aTop;

			TriggerAfterLocationChanged( newLocation, oldLocation, delta );

			}
			finally
			{
				// Exit setting bounds state
				_SettingBounds = false;
			}
		}

		/// <summary>
		/// Setting Right moves the box so its right edge lands on aRight while the width stays the
		/// same. For example, left 10 and width 20 with Right set to 40 gives left 20.
		/// </summary>
		void SetRight( int aRight )
		{
			// If attempt to set bounds a second time (while we are already
			// setting bounds) throw an exception.

			if ( _SettingBounds && _EnforceSettingBoundsAssertion )
				throw new Exception( this.GetType().FullName + string.Format( ".SetLeft(): Cannot set bounds while setting bounds." ) );

			// Enter the setting bounds state.

			_SettingBounds = true;

			try
			{
			// Check with our container to see if it is OK with setting the bounds limits.

			if ( _IBeforeRightChanged != null )
			{
				_IBeforeRightChanged.BeforeChange( ref aRight );
			}

			// Calculate the delta and create a delta point and 
			// a new location so we can trigger our events.

			int deltaX = aRight - _BoundsCore.Right;

			Point delta = new Point( deltaX, 0 );
			// The new location is derived from the right-edge delta because the width is fixed.
			Point newLocation = new Point( _BoundsCore.Left + deltaX, _BoundsCore.Top );
			Point oldLocation = _BoundsCore.Location;

			TriggerBeforeLocationChanged( newLocation, oldLocation, delta );

			_BoundsCore.Right = aRight;

			TriggerAfterLocationChanged( newLocation, oldLocation, delta );

			}
			finally
			{
				// Exit setting bounds state
				_SettingBounds = false;
			}
		}

		void SetBottom( int aBottom )
		{
			// If attempt to set bounds a second time (while we are already
			// setting bounds) throw an exception.

			if ( _SettingBounds && _EnforceSettingBoundsAssertion )
				throw new Exception( this.GetType().FullName + string.Format( ".SetLeft(): Cannot set bounds while setting bounds." ) );

			// Enter the setting bounds state.

			_SettingBounds = true;

			try
			{
			// Check with our container to see if it is OK with setting the bounds limits.

			if ( _IBeforeBottomChanged != null )
			{
				_IBeforeBottomChanged.BeforeChange( ref aBottom );
			}

			// Calculate the delta and create a delta point and 
			// a new location so we can trigger our events.

			int deltaY = aBottom - _BoundsCore.Bottom;

			Point delta = new Point( 0, deltaY );
			// Like SetRight, setting Bottom moves the box so its bottom edge lands on aBottom
			// while the height stays the same.
			Point newLocation = new Point( _BoundsCore.Left, _BoundsCore.Top + deltaY );
			Point oldLocation = _BoundsCore.Location;

			TriggerBeforeLocationChanged( newLocation, oldLocation, delta );

			_BoundsCore.Bottom = aBottom;

			TriggerAfterLocationChanged( newLocation, oldLocation, delta );

			}
			finally
			{
				// Exit setting bounds state
				_SettingBounds = false;
			}
		}

		void SetWidth( int aWidth )
		{
			// If attempt to set bounds a second time (while we are already
			// setting bounds) throw an exception.

			if ( _SettingBounds && _EnforceSettingBoundsAssertion )
				throw new Exception( this.GetType().FullName + string.Format( ".SetLeft(): Cannot set bounds while setting bounds." ) );

			// Enter the setting bounds state.

			_SettingBounds = true;

			try
			{
			// Check with our container to see if it is OK with setting the bounds limits.

			if ( _IBeforeWidthChanged != null )
			{
				_IBeforeWidthChanged.BeforeChange( ref aWidth );
			}

			// Calculate the delta and create a delta size and 
			// a new size so we can trigger our events.

			int deltaWidth = aWidth - _BoundsCore.Width;

			Size delta = new Size( deltaWidth, 0 );
			Size newSize = new Size( aWidth, _BoundsCore.Height );
			Size oldSize = _BoundsCore.Size;

			TriggerBeforeSizeChanged( newSize, oldSize, delta );

			_BoundsCore.Width = aWidth;

			// Anchor links run after the size is stored and before AfterSizeChanged, so anchored
			// items are laid out before general listeners react.
			TriggerAnchorLinks( newSize, oldSize, delta );
			TriggerAfterSizeChanged( newSize, oldSize, delta );
			
			}
			finally
			{
				// Exit setting bounds state
				_SettingBounds = false;
			}
		}

		void SetHeight( int aHeight )
		{
			// If attempt to set bounds a second time (while we are already
			// setting bounds) throw an exception.

			if ( _SettingBounds && _EnforceSettingBoundsAssertion )
				throw new Exception( this.GetType().FullName + string.Format( ".SetLeft(): Cannot set bounds while setting bounds." ) );

			// Enter the setting bounds state.

			_SettingBounds = true;

			try
			{
			// Check with our container to see if it is OK with setting the bounds limits.

			if ( _IBeforeHeightChanged != null )
			{
				_IBeforeHeightChanged.BeforeChange( ref aHeight );
			}

			// Calculate the delta and create a delta size and 
			// a new size so we can trigger our events.

			int deltaHeight = aHeight - _BoundsCore.Height;

			Size delta = new Size( 0, deltaHeight );
			Size newSize = new Size( _BoundsCore.Width, aHeight );
			Size oldSize = _BoundsCore.Size;

			TriggerBeforeSizeChanged( newSize, oldSize, delta );

			_BoundsCore.Height = aHeight;

			TriggerAnchorLinks( newSize, oldSize, delta );
			TriggerAfterSizeChanged( newSize, oldSize, delta );
		
			}
			finally
			{
				// Exit setting bounds state
				_SettingBounds = false;
			}
		}

		void SetLocation( Point aLocation )
		{
			// If attempt to set bounds a second time (while we are already
			// setting bounds) throw an exception.

			if ( _SettingBounds && _EnforceSettingBoundsAssertion )
				throw new Exception( this.GetType().FullName + string.Format( ".SetLeft(): Cannot set bounds while setting bounds." ) );

			// Enter the setting bounds state.

			_SettingBounds = true;

			try
			{
			// Check with our container to see if it is OK with setting the bounds limits.

			int left = aLocation.X;

			// Both hooks run before any event, so one location event carries the combined X and Y
			// delta.
			if ( _IBeforeLeftChanged != null )
			{
				_IBeforeLeftChanged.BeforeChange( ref left );
			}

			int top = aLocation.Y;

			if ( _IBeforeTopChanged != null )
			{
				_IBeforeTopChanged.BeforeChange( ref top );
			}

			// Calculate the delta and create a delta point and 
			// a new location so we can trigger our events.

			int deltaX = left - _BoundsCore.Left;
			int deltaY = top - _BoundsCore.Top;
			
			Point delta = new Point( deltaX, deltaY );
			Point newLocation = new Point( left, top );
			Point oldLocation = _BoundsCore.Location;

			TriggerBeforeLocationChanged( newLocation, oldLocation, delta );

			// Assigns both coordinates at once; a single event pair reports the combined move.
			_BoundsCore.Location = newLocation;
			
			TriggerAfterLocationChanged( newLocation, oldLocation, delta );

			}
			finally
			{
				// Exit setting bounds state
				_SettingBounds = false;
			}
		}

		void SetSize( Size aSize )
		{
			// If attempt to set bounds a second time (while we are already
			// setting bounds) throw an exception.

			if ( _SettingBounds && _EnforceSettingBoundsAssertion )
				throw new Exception( this.GetType().FullName + string.Format( ".SetLeft(): Cannot set bounds while setting bounds." ) );

			// Enter the setting bounds state.

			_SettingBounds = true;

			try
			{
			// Check with our container to see if it is OK with setting the bounds limits.

			int width = aSize.Width;

			// The width and height hooks both run before the events, so one size event pair
			// carries both deltas.
			if ( _IBeforeWidthChanged != null )
			{
				_IBeforeWidthChanged.BeforeChange( ref width );
			}

			int height = aSize.Height;

			if ( _IBeforeHeightChanged != null )
			{
				_IBeforeHeightChanged.BeforeChange( ref height );
			}

			// Calculate the delta and create a delta size and 
			// a new size so we can trigger our events.

			int deltaWidth = width - _BoundsCore.Width;
			int deltaHeight = height - _BoundsCore.Height;

			Size delta = new Size( deltaWidth, deltaHeight );
			Size newSize = new Size( width, height );
			Size oldSize = _BoundsCore.Size;

			TriggerBeforeSizeChanged( newSize, oldSize, delta );

			_BoundsCore.Size = newSize;

			TriggerAnchorLinks( newSize, oldSize, delta );
			TriggerAfterSizeChanged( newSize, oldSize, delta );

			}
			finally
			{
				// Exit setting bounds state
				_SettingBounds = false;
			}
		}

		//Public properties
		public Rectangle AsRectangle
		{
			get { return _BoundsCore.AsRectangle; }
			set
			{
				// Location is set before size, which raises a location event pair and then a size
				// event pair.
				SetLocation( value.Location );
				SetSize( value.Size );
			}
		}

		public Rectangle AsDrawRectangle
		{
			get { return _BoundsCore.AsDrawRectangle; }
		}

		public Rectangle AsZeroBasisRectangle
		{
			get { return _BoundsCore.AsZeroBasisRectangle; }
		}

		public Rectangle AsZeroBasisDrawRectangle
		{
			get { return _BoundsCore.AsZeroBasisDrawRectangle; }
		}

		public Point Location
		{
			get { return _BoundsCore.Location; }
			set { SetLocation( value );}
		}

		public Size Size
		{
			get { return _BoundsCore.Size; }
			set { SetSize( value ); }
		}

		public int X
		{
			get { return _BoundsCore.X;}
			set { SetLeft( value ); }
		}

		public int Y
		{
			get { return _BoundsCore.Y;}
			set { SetTop( value ); }
		}

		public int Left
		{
			get { return _BoundsCore.Left; }
			set { SetLeft( value ); }
		}

		public int Top
		{
			get { return _BoundsCore.Top;}
			set { SetTop( value ); }
		}

		public int Right
		{
			get { return _BoundsCore.Right;}
			set { SetRight( value ); }
		}

		public int Bottom
		{
			get { return _BoundsCore.Bottom; }
			set { SetBottom( value );}
		}

		public int Width
		{
			get { return _BoundsCore.Width; }
			set { SetWidth( value ); }
		}

		public int Height
		{
			get { return _BoundsCore.Height; }
			set { SetHeight( value ); }
		}

		public Point TopLeft
		{
			get { return _BoundsCore.TopLeft; }
		}

		public Point TopRight
		{
			get { return _BoundsCore.TopRight; }
		}

		public Point BottomLeft
		{
			get { return _BoundsCore.BottomLeft; }
		}

		public Point BottomRight
		{
			get { return _BoundsCore.BottomRight; }
		}

		public IResizeCollection ResizeListeners
		{
			get
			{
				// Created on first access; the IResize methods check the field for null so they
				// don't allocate an empty list.
				if ( _ResizeListeners == null )
				{
					_ResizeListeners = new IResizeCollection();
				}

				return _ResizeListeners;
			}
		}

		// IBeforeLeftChanged interface
		public IBeforeLeftChanged IBeforeLeftChanged
		{
			set { _IBeforeLeftChanged = value; }
			get { return _IBeforeLeftChanged;}
		}

		// IBeforeTopChanged interface
		public IBeforeTopChanged IBeforeTopChanged
		{
			set { _IBeforeTopChanged = value; }
			get { return _IBeforeTopChanged;}
		}

		// IBeforeRightChanged interface
		public IBeforeRightChanged IBeforeRightChanged
		{
			set { _IBeforeRightChanged = value; }
			get { return _IBeforeRightChanged;}
		}

		// IBeforeBottomChanged interface
		public IBeforeBottomChanged IBeforeBottomChanged
		{
			set { _IBeforeBottomChanged = value; }
			get { return _IBeforeBottomChanged;}
		}

		// IBeforeWidthChanged interface
		public IBeforeWidthChanged IBeforeWidthChanged
		{
			set { _IBeforeWidthChanged = value; }
			get { return _IBeforeWidthChanged;}
		}

		// IBeforeHeightChanged interface
		public IBeforeHeightChanged IBeforeHeightChanged
		{
			set { _IBeforeHeightChanged = value; }
			get { return _IBeforeHeightChanged;}
		}

		//IResize interface
		void IResize.Start()
		{	
			// Create a copy of current bounds.

			_OriginalBounds = _BoundsCore.Clone();

			// If we have any listeners, then call Start for each of them.

			if (_ResizeListeners != null)
			{
				foreach ( IResize resizeListener in _ResizeListeners )
				{
					resizeListener.Start();
				}
			}

		}

		void IResize.Resize(int aWidthDelta, int aHeightDelta)
		{
			// Change size based on deltas.

			Width += aWidthDelta;
			// Goes through the Width and Height setters, so each axis raises its own events and
			// runs its own hook. A hook may change the size applied here, while listeners still
			// receive the raw deltas.
			Height += aHeightDelta;

			// If we have any listeners, then call Resize for each of them.

			if ( _ResizeListeners != null )
			{
				foreach ( IResize resizeListener in _ResizeListeners )
				{
					resizeListener.Resize( aWidthDelta, aHeightDelta );
				}
			}

		}

		void IResize.End()
		{	
			// If we have any listeners, then call End for each of them.

			if ( _ResizeListeners != null )
			{
				foreach ( IResize resizeListener in _ResizeListeners )
				{
					resizeListener.End();
				}
			}

		}

		void IResize.Cancel()
		{	
			// Restore bounds from copy.

			Size oldSize = _BoundsCore.Size;
			Size newSize = _OriginalBounds.Size;
			Size delta = new Size( newSize.Width - oldSize.Width, newSize.Height - oldSize.Height );

			TriggerBeforeSizeChanged( newSize, oldSize, delta );

			_BoundsCore.Copy( _OriginalBounds ); 

			TriggerAnchorLinks( newSize, oldSize, delta );
			TriggerAfterSizeChanged( newSize, oldSize, delta );

			// If we have any listeners, then call Cancel for each of them.

			if ( _ResizeListeners != null )
			{
				foreach ( IResize resizeListener in _ResizeListeners )
				{
					resizeListener.Cancel();
				}
			}
		}
		
		public Object Owner
		{
			get { return _Owner; }
			set { _Owner = value; }
		}

		void TriggerBeforeLocationChanged( Point aNewLocation, Point aOldLocation, Point aDelta )
		{ 
			if ( _BeforeLocationChangedDelegate != null )
			{
				_BeforeLocationChangedDelegate( this, aNewLocation, aOldLocation, aDelta ); 
			}
		}

		public event BoundsBeforeLocationChangedDelegate BeforeLocationChanged
		{ 
			add    { _BeforeLocationChangedDelegate = (BoundsBeforeLocationChangedDelegate)( Delegator.Add( _BeforeLocationChangedDelegate, value ) ); }
			remove { _BeforeLocationChangedDelegate = (BoundsBeforeLocationChangedDelegate)( Delegator.Remove( _BeforeLocationChangedDelegate, value ) ); }
		}

		void TriggerAfterLocationChanged( Point aNewLocation, Point aOldLocation, Point aDelta )
		{ 
			if ( _AfterLocationChangedDelegate != null )
			{
				_AfterLocationChangedDelegate( this, aNewLocation, aOldLocation, aDelta ); 
			}

			// Changed fires after every location or size change, after the specific after-event.
			TriggerChanged();
		}

		public event BoundsAfterLocationChangedDelegate AfterLocationChanged
		{ 
			add    { _AfterLocationChangedDelegate = (BoundsAfterLocationChangedDelegate)( Delegator.Add( _AfterLocationChangedDelegate, value ) ); }
			remove { _AfterLocationChangedDelegate = (BoundsAfterLocationChangedDelegate)( Delegator.Remove( _AfterLocationChangedDelegate, value ) ); }
		}

		void TriggerBeforeSizeChanged( Size aNewSize, Size aOldSize, Size aDelta )
		{ 
			if ( _BeforeSizeChangedDelegate != null )
			{
				_BeforeSizeChangedDelegate( this, aNewSize, aOldSize, aDelta ); 
			}
		}

		public event BoundsBeforeSizeChangedDelegate BeforeSizeChanged
		{ 
			add    { _BeforeSizeChangedDelegate = (BoundsBeforeSizeChangedDelegate)( Delegator.Add( _BeforeSizeChangedDelegate, value ) ); }
			remove { _BeforeSizeChangedDelegate = (BoundsBeforeSizeChangedDelegate)( Delegator.Remove( _BeforeSizeChangedDelegate, value ) ); }
		}

		void TriggerAfterSizeChanged( Size aNewSize, Size aOldSize, Size aDelta )
		{ 
			if ( _AfterSizeChangedDelegate != null )
			{
				_AfterSizeChangedDelegate( this, aNewSize, aOldSize, aDelta ); 
			}

			TriggerChanged();
		}

		public event BoundsAfterSizeChangedDelegate AfterSizeChanged
		{ 
			add    { _AfterSizeChangedDelegate = (BoundsAfterSizeChangedDelegate)( Delegator.Add( _AfterSizeChangedDelegate, value ) ); }
			remove { _AfterSizeChangedDelegate = (BoundsAfterSizeChangedDelegate)( Delegator.Remove( _AfterSizeChangedDelegate, value ) ); }
		}

		//private methods
		void TriggerChanged()
		{
			if ( _ChangedDelegate != null )
			{
				_ChangedDelegate( this );
			}
		}

		public event BoundsChangedDelegate Changed
		{
			add    { _ChangedDelegate = (BoundsChangedDelegate)( Delegator.Add( _ChangedDelegate, value ) ); }
			remove { _ChangedDelegate = (BoundsChangedDelegate)( Delegator.Remove( _ChangedDelegate, value ) ); }
		}

		/// <summary>
		/// Raised only for size changes, between the store and AfterSizeChanged.
		/// </summary>
		void TriggerAnchorLinks( Size aNewSize, Size aOldSize, Size aDelta )
		{ 
			if ( _AnchorLinksDelegate != null )
			{
				_AnchorLinksDelegate( this, aNewSize, aOldSize, aDelta ); 
			}
		}

		public event BoundsAfterSizeChangedDelegate AnchorLinks
		{ 
			add    { _AnchorLinksDelegate = (BoundsAfterSizeChangedDelegate)( Delegator.Add( _AnchorLinksDelegate, value ) ); }
			remove { _AnchorLinksDelegate = (BoundsAfterSizeChangedDelegate)( Delegator.Remove( _AnchorLinksDelegate, value ) ); }
		}

		bool IEnforceSettingBoundsAssertion.Enforce
		{
			get { return _EnforceSettingBoundsAssertion; }
			set { _EnforceSettingBoundsAssertion = value; }
		}

		BoundsCore _BoundsCore;
		BoundsCore _OriginalBounds;
		bool _SettingBounds;
		object _Owner;
		bool _EnforceSettingBoundsAssertion;

		// IBeforeLeftChanged interface variable
		IBeforeLeftChanged _IBeforeLeftChanged;

		// IBeforeTopChanged interface variable
		IBeforeTopChanged _IBeforeTopChanged;

		// IBeforeRightChanged interface variable
		IBeforeRightChanged _IBeforeRightChanged;

		// IBeforeBottomChanged interface variable
		IBeforeBottomChanged _IBeforeBottomChanged;

		// IBeforeWidthChanged interface variable
		IBeforeWidthChanged _IBeforeWidthChanged;

		// IBeforeHeightChanged interface variable
		IBeforeHeightChanged _IBeforeHeightChanged;

		// IResize interface variable
		IResizeCollection _ResizeListeners;

		// IBeforeLocationChangedDelegate method
		BoundsBeforeLocationChangedDelegate _BeforeLocationChangedDelegate;
		// IAfterLocationChangedDelegate method
		BoundsAfterLocationChangedDelegate _AfterLocationChangedDelegate;
		// IBeforeSizeChangedDelegate method
		BoundsBeforeSizeChangedDelegate _BeforeSizeChangedDelegate;
		// IAfterSizeChangedDelegate method
		BoundsAfterSizeChangedDelegate _AfterSizeChangedDelegate;
		// IAnchorLinksDelegate method
		BoundsAfterSizeChangedDelegate _AnchorLinksDelegate;

		//IChangedDelegate method
		BoundsChangedDelegate _ChangedDelegate;

	}
}
