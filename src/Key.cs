/*
 * Models one keyboard key as a fixed key value, a flag marking it as a data key, and a pressed
 * state. Down and Up change the pressed state and then notify subscribers. SetIsDown changes the
 * state silently, which the keyboard uses when it resynchronises held keys.
 */
using System;
using System.Runtime.Serialization.Formatters.Soap;

namespace quavono
{
	public class Key
	{
		private KeyValue _Value;
		/// <summary>
		/// Set only through SetIsData; the keyboard sets it for letters, digits, minus, equal and
		/// both brackets.
		/// </summary>
		private bool _IsData;
		private bool _IsDown;
		private KeyDownDelegate _KeyDownDelegate;
		private KeyUpDelegate _KeyUpDelegate;

		public Key( KeyValue aKeyValue )
		{
			_Value = aKeyValue;
		}

		public void SetIsData( bool aIsData )
		{
			_IsData = aIsData;
		}

		/// <summary>
		/// Changes the pressed state without raising KeyDown or KeyUp.
		/// </summary>
		public void SetIsDown( bool aIsDown )
		{
			_IsDown = aIsDown;
		}

		/// <summary>
		/// The state is updated before subscribers run, so a handler that reads IsDown already sees
		/// true.
		/// </summary>
		public void Down()
		{
			_IsDown = true;
			TriggerKeyDown( this );
		}

		public void Up()
		{
			_IsDown = false;
			TriggerKeyUp( this );
		}

		public override String ToString()
		{
			return _Value.ToString();
		}

		public bool IsData
		{
			get { return _IsData; }
		}

		public bool IsDown
		{
			get { return _IsDown; }
		}

		public KeyValue Value
		{
			get { return _Value; }
		}

		#region KeyDown

		/// <summary>
		/// With no subscribers the field is null and nothing is invoked.
		/// </summary>
		private void TriggerKeyDown( Key aKey )
		{
			if ( _KeyDownDelegate != null )
			{
				_KeyDownDelegate( aKey );
			}
		}

		public event KeyDownDelegate KeyDown
		{
			add
			{
				// Subscriptions are merged into the single field through Delegator rather than
				// with a built-in event.
				_KeyDownDelegate = (KeyDownDelegate)Delegator.Add( _KeyDownDelegate, value );
			}
			remove
			{
				_KeyDownDelegate = (KeyDownDelegate)Delegator.Remove( _KeyDownDelegate, value );
			}
		}

		#endregion

		#region KeyUp

		private void TriggerKeyUp( Key aKey )
		{
			if ( _KeyUpDelegate != null )
			{
				_KeyUpDelegate( aKey );
			}
		}

		public event KeyUpDelegate KeyUp
		{
			add
			{
				_KeyUpDelegate = (KeyUpDelegate)Delegator.Add( _KeyUpDelegate, value );
			}
			remove
			{
				_KeyUpDelegate = (KeyUpDelegate)Delegator.Remove( _KeyUpDelegate, value );
			}
		}

		#endregion
	}

}
