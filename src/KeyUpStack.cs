/*
 * Does for a key's up event what the down-event stack does: only the top handler of a list, with
 * the base kept at index 0, receives each release. The stack listens to the key's KeyUp only while
 * at least one handler is listed. Handlers must be removed in reverse order of adding, because
 * Remove accepts only the current one.
 */
using System;

namespace quavono
{
	public class KeyUpStack
	{
		private Key _Key;
		private KeyUpDelegate _KeyUpBase;
		/// <summary>
		/// The handler invoked on release; null when nothing is listed.
		/// </summary>
		private KeyUpDelegate _KeyUpDelegate;
		private DelegateCollection _Delegates;

		public KeyUpStack( Key aKey )
		{
			_Key = aKey;
			_Delegates = new DelegateCollection();
		}

		~KeyUpStack()
		{
			GarbageCollectorLog.Collected( this );
		}

		private void KeyUpHandler( Key aKey )
		{
			TriggerKeyUp();
		}

		public KeyUpDelegate KeyUpBase
		{
			get
			{
				return _KeyUpBase;
			}
			set
			{
				if ( _KeyUpBase != null )
				{
					_Delegates.RemoveAt( 0 );
					// If the replaced base was the one receiving events, the current slot is
					// emptied so the new base can take it.
					if ( ( _KeyUpDelegate.Target == _KeyUpBase.Target )
						&& ( _KeyUpDelegate.Method.Name == _KeyUpBase.Method.Name ) )
					{
						_KeyUpDelegate = null;
					}
					if ( _Delegates.Count == 0 )
					{
						_Key.KeyUp -= new KeyUpDelegate( KeyUpHandler );
					}
				}
				_KeyUpBase = value;
				if ( _KeyUpBase != null )
				{
					_Delegates.Insert( 0, _KeyUpBase );
					if ( _KeyUpDelegate == null )
					{
						_KeyUpDelegate = _KeyUpBase;
					}
					// Subscribes only on the transition from empty to one entry, so the key never
					// calls KeyUpHandler twice.
					if ( _Delegates.Count == 1 )
					{
						_Key.KeyUp += new KeyUpDelegate( KeyUpHandler );
					}
				}
			}
		}

		public void Add( KeyUpDelegate aKeyUpDelegate )
		{
			_KeyUpDelegate = aKeyUpDelegate;
			_Delegates.Add( _KeyUpDelegate );
			if ( _Delegates.Count == 1 )
			{
				_Key.KeyUp += new KeyUpDelegate( KeyUpHandler );
			}
		}

		public void Remove( KeyUpDelegate aKeyUpDelegate )
		{
			// Compares target and method name instead of delegate identity.
			if ( ( _KeyUpDelegate.Target != aKeyUpDelegate.Target )
				|| ( _KeyUpDelegate.Method.Name != aKeyUpDelegate.Method.Name ) )
			{
				throw new Exception( GetType().FullName + String.Format( ".Remove(): {0} not the current delegate", aKeyUpDelegate.Method.Name ) );
			}
			_Delegates.Remove( _KeyUpDelegate );
			if ( _Delegates.Count > 0 )
			{
				// Falls back to the last remaining handler, which is the base when no added
				// handler is left.
				_KeyUpDelegate = (KeyUpDelegate)_Delegates[ _Delegates.Count - 1 ];
			}
			else
			{
				_KeyUpDelegate = null;
			}
			if ( _Delegates.Count == 0 )
			{
				// Detaches from the key once the list is empty, so releases stop reaching this
				// stack.
				_Key.KeyUp -= new KeyUpDelegate( KeyUpHandler );
			}
		}

		public void TriggerKeyUp()
		{
			if ( _KeyUpDelegate != null )
			{
				_KeyUpDelegate( _Key );
			}
		}
	}
}
