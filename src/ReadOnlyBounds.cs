/*
 * Base for computed bounds of a control. Subclasses fill Core in Calculate, and every public
 * getter calls Resync first. With Optimized off, the default, each read recalculates. With it on,
 * the class listens for bounds changes on the control and its parent and for parent changes. It
 * then recalculates only after one of these marks the cached values stale.
 */
using System;
using System.Drawing;

namespace quavono
{
	public class ReadOnlyBounds
	{
		public ReadOnlyBounds(Control aControl)
		{
			// Starts stale, so the first read after Optimized is turned on computes the values.
			_ResyncBounds = true;
			_Control = aControl;
			_Core = new BoundsCore();
		}
		
		/// <summary>
		/// Runs only when Optimized becomes true. The parent's bounds are watched as well, because
		/// the calculated values can depend on them.
		/// </summary>
		private void Hook()
		{
			_Control.Bounds.Changed += BoundsChangedHandler;
			_Control.AfterParentChanged += ControlAfterParentChangedHandler;
			if (_Control.Parent != null) {
				_Control.Parent.Bounds.Changed += BoundsChangedHandler;
			}
		}    
		
		private void Unhook()
		{
			_Control.Bounds.Changed -= BoundsChangedHandler;
			_Control.AfterParentChanged -= ControlAfterParentChangedHandler;
			if (_Control.Parent != null) {
				_Control.Parent.Bounds.Changed -= BoundsChangedHandler;
			}
		}    
		
		private void BoundsChangedHandler(Bounds aBounds)
		{
			_ResyncBounds = true;
		}
		
		private void ControlAfterParentChangedHandler(Control aControl, Control aNewParent, Control aOldParent )
		{
			// when a control's parent changes, the scrolled bounds
			// need to recalculated based on the new parent, and we need
			// to re-hook the Changed event of the new parent
			_ResyncBounds = true;
			if (aOldParent != null) {
				aOldParent.Bounds.Changed -= BoundsChangedHandler;
			}
			if (aNewParent != null) { 
				aNewParent.Bounds.Changed += BoundsChangedHandler;
			}
		}
		
		protected BoundsCore Core {
			get { return _Core; }
		}
		
		protected Control Control {
			get { return _Control; }
		}
		
		protected bool ResyncBounds {
			get { return _ResyncBounds; }
			set { _ResyncBounds = value; }
		}
		
		/// <summary>
		/// Unhooks before and rehooks after the change, so assigning true twice leaves one
		/// subscription of each handler.
		/// </summary>
		protected bool Optimized {
			get { return _Optimized; }
			set {
				if (_Optimized) Unhook();
				_Optimized = value;
				if (_Optimized) Hook();
			}
		}
		
		/// <summary>
		/// Does nothing here, so a plain instance keeps Core as constructed.
		/// </summary>
		protected virtual void Calculate()
		{
		}
		
		protected void Resync()
		{
		    if (_Optimized) {
				if (_ResyncBounds)
				{
					// The flag is cleared before calculating, so a change raised during Calculate
					// marks the values stale again.
					_ResyncBounds = false;
					Calculate();	
				}
			} else {
				Calculate();
			}
		}
		
		#region overrides		
		
		public override string ToString()
		{
			// Each of the four reads calls Resync on its own.
			return "Left=" + Left + " Top=" + Top + " Width=" + Width + " Height=" + Height;
		}

		#endregion
		
		#region bounds methods/properties		
		
		public bool Contains(Point aPoint) {	
			Resync();
			return _Core.Contains(aPoint);
		}

		public bool Contains(int aX, int aY) {	
			Resync();
			return _Core.Contains(aX,aY);
		}
		
		public bool IntersectsWith(Rectangle aRectangle) {	
			Resync();
			return _Core.IntersectsWith(aRectangle);
		}
		
		public Rectangle AsRectangle {
			get { Resync(); return _Core.AsRectangle; }
		}

		public Rectangle AsDrawRectangle {
			get { Resync(); return _Core.AsDrawRectangle; }
		}
		
		public Point Location {
			get { Resync(); return _Core.Location; }
		}

		public Size Size {
			get { Resync(); return _Core.Size; }
		}

		public int X {
			get { Resync(); return _Core.X; }
		}

		public int Y {
			get { Resync(); return _Core.Y; }
		}

		public int Left {
			get { Resync(); return _Core.Left; }
		}

		public int Top {
			get { Resync(); return _Core.Top; }
		}

		public int Right {
			get { Resync(); return _Core.Right; }
		}
		
		public int Bottom {
			get { Resync(); return _Core.Bottom; }
		}

		public int Width {
			get { Resync(); return _Core.Width; }
		}
		
		public int Height {
			get { Resync(); return _Core.Height; }
		}
		
		public Point TopLeft {
			get { Resync(); return _Core.Location; }
		}
		
		public Point TopRight {
			get { Resync(); return _Core.TopRight; }
		}
		
		public Point BottomLeft {
			get { Resync(); return _Core.BottomLeft; }
		}
		
		public Point BottomRight {
			get { Resync(); return _Core.BottomRight; }
		}
		
		#endregion

		private BoundsCore _Core;
		private Control _Control;
		private bool _Optimized;
		private bool _ResyncBounds;
	}
}
