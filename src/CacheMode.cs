/*
 * Tracks whether cache mode is on and collects, in one rectangle, the union of every form area
 * added while it runs. Start and End set a shared counter. When End leaves the counter off, Ended
 * subscribers run first and the rectangle is cleared afterwards, so handlers can still read it.
 */
using System;
using System.Drawing;

namespace quavono
{
	public class CacheMode
	{
		private BooleanStateCounter _On;
		private Rectangle _CacheRectangle;
		private CacheModeEndedDelegate _EndedDelegate;


		public CacheMode()
		{
			_On = new BooleanStateCounter();
			_On.IncrementOnTrue = true;
			_CacheRectangle = Rectangle.Empty;
		}

		public void Add( Rectangle aFormBounds )
		{
			// Rectangle.Empty marks "nothing collected yet". For example, adding (0,0,10,10) and
			// then (20,5,5,5) gives (0,0,25,10).
			if( _CacheRectangle == Rectangle.Empty )
			{
				_CacheRectangle = aFormBounds;
			}
			else
			{
				_CacheRectangle = Rectangle.Union( _CacheRectangle, aFormBounds );
			}
		}

		public void Start()
		{
			_On.Value = true;
		}

		public void End()
		{
			_On.Value = false;
			// Value is read back after being set false, and Ended fires only if it now reads
			// false.
			if( !_On.Value )
			{
				TriggerEnded();
				_CacheRectangle = Rectangle.Empty;
			}
		}

		public Rectangle CacheRectangle
		{
			get { return _CacheRectangle; }
		}

		public bool On
		{
			get { return _On.Value; }
		}

		private void TriggerEnded()
		{
			if( _EndedDelegate != null )
			{
				_EndedDelegate();
			}
		}

		public event CacheModeEndedDelegate Ended
		{
			// Handlers are kept in a single multicast delegate through Combine and Remove.
			add{ _EndedDelegate = ( CacheModeEndedDelegate )
				Delegate.Combine( _EndedDelegate, value ); }
			remove{ _EndedDelegate = ( CacheModeEndedDelegate )
				Delegate.Remove( _EndedDelegate, value ); }
		}
	}
}
