/*
 * Routes a key's down event to one handler at a time: the most recently added, or the base handler
 * when nothing else is stacked. Handlers sit in a list with the base at index 0. The stack listens
 * to the key only while that list is non-empty: it subscribes when the first handler arrives and
 * unsubscribes when the last leaves. Remove accepts only the current top handler, so handlers must
 * be pushed and popped in order.
 */
using System;
using quavono;

namespace quavono
{
	public class KeyDownStack
	{
		private Key _Key;
		private KeyDownDelegate _KeyDownBase;
		/// <summary>
		/// The only handler TriggerKeyDown calls; null once the list is empty.
		/// </summary>
		private KeyDownDelegate _KeyDownDelegate;
		private DelegateCollection _Delegates;

		public KeyDownStack( Key aKey )
		{
			_Key = aKey;
			_Delegates = new DelegateCollection();
		}

		~KeyDownStack()
		{
			GarbageCollectorLog.Collected( this );
		}

		public KeyDownDelegate KeyDownBase
		{
			get
			{
				return _KeyDownBase;
			}
			set
			{
				// Example: with base B alone, setting C removes B from index 0 and clears the
				// current slot. The count drops to 0, so the key is unsubscribed. C is then
				// inserted, becomes current, and the key is subscribed again.
				if ( _KeyDownBase != null )
				{
					_Delegates.RemoveAt( 0 );
					if ( ( _KeyDownDelegate.Target == _KeyDownBase.Target )
						&& ( _KeyDownDelegate.Method.Name == _KeyDownBase.Method.Name ) )
					{
						_KeyDownDelegate = null;
					}
					if ( _Delegates.Count == 0 )
					{
						_Key.KeyDown -= new KeyDownDelegate( KeyDownHandler );
					}
				}
				_KeyDownBase = value;
				if ( _KeyDownBase != null )
				{
					_Delegates.Insert( 0, _KeyDownBase );
					// A new base becomes current only when no added handler is on top of it.
					if ( _KeyDownDelegate == null )
					{
						_KeyDownDelegate = _KeyDownBase;
					}
					if ( _Delegates.Count == 1 )
					{
						_Key.KeyDown += new KeyDownDelegate( KeyDownHandler );
					}
				}
			}
		}

		private void KeyDownHandler( Key aKey )
		{
			TriggerKeyDown();
		}

		public void Add( KeyDownDelegate aKeyDownDelegate )
		{
			_KeyDownDelegate = aKeyDownDelegate;
			_Delegates.Add( _KeyDownDelegate );
			if ( _Delegates.Count == 1 )
			{
				_Key.KeyDown += new KeyDownDelegate( KeyDownHandler );
			}
		}

		public void Remove( KeyDownDelegate aKeyDownDelegate )
		{
			// Matching is by target object and method name, so a newly built delegate for the same
			// method is accepted.
			if ( ( _KeyDownDelegate.Target != aKeyDownDelegate.Target )
				|| ( _KeyDownDelegate.Method.Name != aKeyDownDelegate.Method.Name ) )
			{
				throw new Exception( GetType().FullName + String.Format( ".Remove(): {0} not the current delegate", aKeyDownDelegate.Method.Name ) );
			}
			// Passes the stored current delegate to the collection, not the argument.
			_Delegates.Remove( _KeyDownDelegate );
			if ( _Delegates.Count > 0 )
			{
				// The new top is the last remaining entry; once every added handler is gone, that
				// is the base at index 0.
				_KeyDownDelegate = (KeyDownDelegate)_Delegates[ _Delegates.Count - 1 ];
			}
			else
			{
				_KeyDownDelegate = null;
			}
			if ( _Delegates.Count == 0 )
			{
				_Key.KeyDown -= new KeyDownDelegate( KeyDownHandler );
			}
		}

		public void TriggerKeyDown()
		{
			if ( _KeyDownDelegate != null )
			{
				_KeyDownDelegate( _Key );
			}
		}
	}
}
