/*
 * Turns key-down events of six keys (the four arrows, Enter and Esc) into parameterless events,
 * but only while switched on. On stores a keyboard and hooks the six handlers. Off unhooks them
 * from that same keyboard and forgets it, so each Off needs an earlier On. Each public event keeps
 * its subscribers in a private field through Delegator, and the matching Trigger method invokes
 * that field.
 */
using System;


namespace quavono
{
	public class MenubarKeySensor
	{
		/// <summary>
		/// Keyboard whose keys are hooked, or null while the sensor is off.
		/// </summary>
		private Keyboard _Keyboard;

		private MenubarKeySensorDelegate _DownArrowDelegate;
		private MenubarKeySensorDelegate _UpArrowDelegate;
		private MenubarKeySensorDelegate _RightArrowDelegate;
		private MenubarKeySensorDelegate _LeftArrowDelegate;
		private MenubarKeySensorDelegate _EnterDelegate;
		private MenubarKeySensorDelegate _EscDelegate;
		
		public MenubarKeySensor()
		{
		}

		/// <summary>
		/// HookKeys and UnHookKeys must name the same keys and the same handler methods. Only then
		/// do the -= delegates compare equal to the ones added, and the hooks are really removed.
		/// </summary>
		private void HookKeys()
		{
			_Keyboard.RightArrow.KeyDown += new KeyDownDelegate( RightKeyDownHandler );
			_Keyboard.LeftArrow.KeyDown += new KeyDownDelegate( LeftKeyDownHandler );
			_Keyboard.UpArrow.KeyDown += new KeyDownDelegate( UpArrowKeyDownHandler );
			_Keyboard.DownArrow.KeyDown += new KeyDownDelegate( DownArrowKeyDownHandler );
			_Keyboard.Esc.KeyDown += new KeyDownDelegate( EscKeyDownHandler );
			_Keyboard.Enter.KeyDown += new KeyDownDelegate( EnterKeyDownHandler );
		}
		private void UnHookKeys()
		{
			_Keyboard.RightArrow.KeyDown -= new KeyDownDelegate( RightKeyDownHandler );
			_Keyboard.LeftArrow.KeyDown -= new KeyDownDelegate( LeftKeyDownHandler );
			_Keyboard.UpArrow.KeyDown -= new KeyDownDelegate( UpArrowKeyDownHandler );
			_Keyboard.DownArrow.KeyDown -= new KeyDownDelegate( DownArrowKeyDownHandler );
			_Keyboard.Esc.KeyDown -= new KeyDownDelegate( EscKeyDownHandler );
			_Keyboard.Enter.KeyDown -= new KeyDownDelegate( EnterKeyDownHandler );
		}
		
		/// <summary>
		/// The handlers ignore which Key raised the event; each key maps to exactly one event.
		/// </summary>
		private void DownArrowKeyDownHandler( Key aKey )
		{
			TriggerDownArrow();
		}
		private void UpArrowKeyDownHandler( Key aKey )
		{
			TriggerUpArrow();
		}
		private void RightKeyDownHandler( Key aKey )
		{
			TriggerRightArrow();
		}
		private void LeftKeyDownHandler( Key aKey )
		{
			TriggerLeftArrow();
		}
		private void EnterKeyDownHandler( Key aKey )
		{
			TriggerEnter();
		}
		private void EscKeyDownHandler( Key aKey )
		{
			TriggerEsc();
		}
		
		/// <summary>
		/// Throws for a null keyboard. Pair each On with an Off so the hooks are removed from the
		/// keyboard that received them.
		/// </summary>
		public void On( Keyboard aKeyboard )
		{
			if( aKeyboard == null )
				throw new Exception( GetType().FullName + string.Format( ".On(): aKeyboard is null" ) );
			
			_Keyboard = aKeyboard;
			HookKeys();
		}
		public void Off()
		{
			UnHookKeys();
			_Keyboard = null;
		}
		
		/// <summary>
		/// Raises nothing when the event has no subscribers, because the field is then null.
		/// </summary>
		private void TriggerDownArrow()
		{
			if( _DownArrowDelegate != null )
				_DownArrowDelegate();
		}
		/// <summary>
		/// Subscriptions go through Delegator into _DownArrowDelegate rather than into a
		/// compiler-generated field. The other five events follow the same pattern.
		/// </summary>
		public event MenubarKeySensorDelegate DownArrow
		{
			add{ _DownArrowDelegate = (MenubarKeySensorDelegate) Delegator.Add( _DownArrowDelegate, value ); }
			remove{ _DownArrowDelegate = (MenubarKeySensorDelegate) Delegator.Remove( _DownArrowDelegate, value ); }
		}
		
		private void TriggerUpArrow()
		{
			if( _UpArrowDelegate != null )
				_UpArrowDelegate();
		}
		public event MenubarKeySensorDelegate UpArrow
		{
			add{ _UpArrowDelegate = (MenubarKeySensorDelegate) Delegator.Add( _UpArrowDelegate, value ); }
			remove{ _UpArrowDelegate = (MenubarKeySensorDelegate) Delegator.Remove( _UpArrowDelegate, value ); }
		}
		
		private void TriggerRightArrow()
		{
			if( _RightArrowDelegate != null )
				_RightArrowDelegate();
		}
		public event MenubarKeySensorDelegate RightArrow
		{
			add{ _RightArrowDelegate = (MenubarKeySensorDelegate) Delegator.Add( _RightArrowDelegate, value ); }
			remove{ _RightArrowDelegate = (MenubarKeySensorDelegate) Delegator.Remove( _RightArrowDelegate, value ); }
		}
		
		private void TriggerLeftArrow()
		{
			if( _LeftArrowDelegate != null )
				_LeftArrowDelegate();
		}
		public event MenubarKeySensorDelegate LeftArrow
		{
			add{ _LeftArrowDelegate = (MenubarKeySensorDelegate) Delegator.Add( _LeftArrowDelegate, value ); }
			remove{ _LeftArrowDelegate = (MenubarKeySensorDelegate) Delegator.Remove( _LeftArrowDelegate, value ); }
		}
		
		private void TriggerEnter()
		{
			if( _EnterDelegate != null )
				_EnterDelegate();
		}
		public event MenubarKeySensorDelegate Enter
		{
			add{ _EnterDelegate = (MenubarKeySensorDelegate) Delegator.Add( _EnterDelegate, value ); }
			remove{ _EnterDelegate = (MenubarKeySensorDelegate) Delegator.Remove( _EnterDelegate, value ); }
		}
		
		private void TriggerEsc()
		{
			if( _EscDelegate != null )
				_EscDelegate();
		}
		public event MenubarKeySensorDelegate Esc
		{
			add{ _EscDelegate = (MenubarKeySensorDelegate) Delegator.Add( _EscDelegate, value ); }
			remove{ _EscDelegate = (MenubarKeySensorDelegate) Delegator.Remove( _EscDelegate, value ); }
		}
	}
}
