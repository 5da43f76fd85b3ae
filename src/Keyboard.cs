/*
 * Turns Windows Forms key events into presses and releases of a fixed set of Key objects, tracks
 * which keys are held, and raises its own KeyDown and KeyUp after each key's own event. Bound to a
 * control, it hooks that control's KeyDown, KeyUp and KeyPress. Bound to a form, it only turns off
 * the form's KeyPreview and hooks nothing. Subscribers can set ControlKeyEventHandled to have the
 * current Windows event marked handled. Modifiers pressed before binding never arrive as events,
 * so the current Ctrl, Shift and Alt state is read from the system on binding and on Reset.
 */
using System;
using quavono;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;

namespace quavono
{
	public class Keyboard : IWindowsControl
	{
		private System.Windows.Forms.Form _WindowsForm;
		/// <summary>
		/// Holds keyboard-level subscribers, merged through Delegator; invoked after a key's own
		/// event.
		/// </summary>
		private KeyDownDelegate _KeyDownDelegate;
		private KeyUpDelegate _KeyUpDelegate;
		private System.Windows.Forms.Control _WindowsControl;
		private KeyCollection _Keys;
		/// <summary>
		/// Keys currently held. Every add and remove is guarded by Contains or preceded by Clear,
		/// because KeyCollection throws on a duplicate add or a missing remove.
		/// </summary>
		private KeyCollection _KeysDown;
		private CommandKeys _CommandKeys;
		private ShortcutKeyCollection _ShortcutKeys;
		private bool _Enabled;
		/// <summary>
		/// Set by a subscriber during dispatch. The control handlers read it after Down or Up and
		/// reset it, so it affects only one Windows event.
		/// </summary>
		private bool _ControlKeyEventHandled;
		/// <summary>
		/// The three beep flags start false, so by default Tab, Enter and Escape characters are
		/// swallowed in KeyPress.
		/// </summary>
		private bool _AllowTabBeep;
		private bool _AllowEnterBeep;
		private bool _AllowEscBeep;

		/// <summary>
		/// One Key object per supported key. The same instances are stored in _Keys and returned by
		/// the properties, so subscribing through either reaches the same key.
		/// </summary>
		private Key _A;
		private Key _B;
		private Key _C;
		private Key _D;
		private Key _E;
		private Key _F;
		private Key _G;
		private Key _H;
		private Key _I;
		private Key _J;
		private Key _K;
		private Key _L;
		private Key _M;
		private Key _N;
		private Key _O;
		private Key _P;
		private Key _Q;
		private Key _R;
		private Key _S;
		private Key _T;
		private Key _U;
		private Key _V;
		private Key _W;
		private Key _X;
		private Key _Y;
		private Key _Z;
		private Key _Zero;
		private Key _One;
		private Key _Two;
		private Key _Three;
		private Key _Four;
		private Key _Five;
		private Key _Six;
		private Key _Seven;
		private Key _Eight;
		private Key _Nine;
		private Key _Enter;
		private Key _Esc;
		private Key _Space;
		private Key _Shift;
		private Key _Ctrl;
		private Key _Alt;
		private Key _Tab;
		private Key _LeftArrow;
		private Key _RightArrow;
		private Key _UpArrow;
		private Key _DownArrow;
		private Key _Insert;
		private Key _Delete;
		private Key _Home;
		private Key _End;
		private Key _PageUp;
		private Key _PageDown;
		private Key _F1;
		private Key _F2;
		private Key _F3;
		private Key _F4;
		private Key _F5;
		private Key _F6;
		private Key _F7;
		private Key _F8;
		private Key _F9;
		private Key _F10;
		private Key _F11;
		private Key _F12;
		private Key _Minus;
		private Key _Equal;
		private Key _Backspace;
		private Key _OpenBracket;
		private Key _CloseBracket;

		/// <summary>
		/// Order matters: keys must exist before AddKeys stores them and AssignDataKeys flags them.
		/// CommandKeys is built last, so the keyboard it receives already has every key.
		/// </summary>
		public Keyboard()
		{
			_Keys = new KeyCollection();
			_KeysDown = new KeyCollection();
			_ShortcutKeys = new ShortcutKeyCollection();
			_Enabled = true;
			CreateKeys();
			AddKeys();
			AssignDataKeys();
			_CommandKeys = new CommandKeys( this );
		}

		/// <summary>
		/// Attaches no handlers, so input reaches this keyboard only through direct calls to Down
		/// and Up or a later WindowsControl assignment.
		/// </summary>
		public Keyboard( System.Windows.Forms.Form aWindowsForm ) : this()
		{
			_WindowsForm = aWindowsForm;
			_WindowsForm.KeyPreview = false;
			CopyModifierKeys();
		}

		/// <summary>
		/// Does the same hookup as assigning IWindowsControl.WindowsControl, done directly because
		/// the field starts null.
		/// </summary>
		public Keyboard( System.Windows.Forms.Control aWindowsControl ) : this() 
		{
			_WindowsControl = aWindowsControl;
			_WindowsControl.KeyDown += new KeyEventHandler( WindowsControlKeyDownHandler );
			_WindowsControl.KeyUp += new KeyEventHandler( WindowsControlKeyUpHandler );
			_WindowsControl.KeyPress+=new KeyPressEventHandler(WindowsControlKeyPressHandler);
			CopyModifierKeys();
		}

		/// <summary>
		/// Down dispatches synchronously, so by the time it returns, any subscriber that wanted the
		/// event consumed has already set ControlKeyEventHandled.
		/// </summary>
		private void WindowsControlKeyDownHandler( object aSender, KeyEventArgs ea )
		{
			Down( ea );
			if ( _ControlKeyEventHandled )
			{
				ea.Handled = true;
				_ControlKeyEventHandled = false;
			}
		}

		private void WindowsControlKeyUpHandler( object aSender, KeyEventArgs ea )
		{
			Up( ea );
			if ( _ControlKeyEventHandled )
			{
				ea.Handled = true;
				_ControlKeyEventHandled = false;
			}
		}

		/// <summary>
		/// Tab and Enter arrive as '\t' and '\r'. Escape is compared with the numeric value of
		/// Keys.Escape, which equals the escape character code. Each is marked handled unless its
		/// Allow flag is true.
		/// </summary>
		private void WindowsControlKeyPressHandler(object aSender,KeyPressEventArgs ea)
		{
			if(!_AllowTabBeep&&ea.KeyChar=='\t')
				ea.Handled=true;
			else if(!_AllowEnterBeep&&ea.KeyChar=='\r')
				ea.Handled=true;
			else if(!_AllowEscBeep&&ea.KeyChar==(char)(int)System.Windows.Forms.Keys.Escape)
				ea.Handled=true;
		}

		/// <summary>
		/// Used when detaching from a control, since releases there would no longer reach this
		/// keyboard. Modifiers are forced up without raising KeyUp, and Contains is checked first
		/// because Remove throws on a missing key.
		/// </summary>
		private void ClearModifierKeys()
		{
			if ( _KeysDown.Contains( _Ctrl ) )
			{
				_KeysDown.Remove( _Ctrl );
			}
			_Ctrl.SetIsDown( false ); 
			if ( _KeysDown.Contains( _Shift ) )
			{
				_KeysDown.Remove( _Shift );
			}
			_Shift.SetIsDown( false ); 
			if ( _KeysDown.Contains( _Alt ) )
			{
				_KeysDown.Remove( _Alt );
			}
			_Alt.SetIsDown( false ); 
		}

		/// <summary>
		/// Control.ModifierKeys reports the modifiers held right now, and each bit is masked and
		/// compared. Example: with Ctrl and Shift held, Ctrl and Shift become down and Alt is left
		/// as it was. Only presses are copied, and nothing happens while disabled.
		/// </summary>
		private void CopyModifierKeys()
		{
			if ( _Enabled )
			{
				if ( (int)System.Windows.Forms.Keys.Control == ((int)System.Windows.Forms.Control.ModifierKeys & (int)System.Windows.Forms.Keys.Control) )
				{
					if ( !_KeysDown.Contains( _Ctrl ) )
					{
						_KeysDown.Add( _Ctrl );
					}
					_Ctrl.SetIsDown( true );
				}

				if ( (int)System.Windows.Forms.Keys.Shift == ((int)System.Windows.Forms.Control.ModifierKeys & (int)System.Windows.Forms.Keys.Shift) )
				{
					if ( !_KeysDown.Contains( _Shift ) )
					{
						_KeysDown.Add( _Shift );
					}
					_Shift.SetIsDown( true );
				}

				if ( (int)System.Windows.Forms.Keys.Alt == ((int)System.Windows.Forms.Control.ModifierKeys & (int)System.Windows.Forms.Keys.Alt) )
				{
					if ( !_KeysDown.Contains( _Alt ) )
					{
						_KeysDown.Add( _Alt );
					}
					_Alt.SetIsDown( true );
				}
			}
		}

		#region Create keys

		private void CreateKeys()
		{
			_A = new Key( KeyValue.A );
			_B = new Key( KeyValue.B );
			_C = new Key( KeyValue.C );
			_D = new Key( KeyValue.D );
			_E = new Key( KeyValue.E );
			_F = new Key( KeyValue.F );
			_G = new Key( KeyValue.G );
			_H = new Key( KeyValue.H );
			_I = new Key( KeyValue.I );
			_J = new Key( KeyValue.J );
			_K = new Key( KeyValue.K );
			_L = new Key( KeyValue.L );
			_M = new Key( KeyValue.M );
			_N = new Key( KeyValue.N );
			_O = new Key( KeyValue.O );
			_P = new Key( KeyValue.P );
			_Q = new Key( KeyValue.Q );
			_R = new Key( KeyValue.R );
			_S = new Key( KeyValue.S );
			_T = new Key( KeyValue.T );
			_U = new Key( KeyValue.U );
			_V = new Key( KeyValue.V );
			_W = new Key( KeyValue.W );
			_X = new Key( KeyValue.X );
			_Y = new Key( KeyValue.Y );
			_Z = new Key( KeyValue.Z );
			// Digit keys use KeyValue.D0 through D9.
			_Zero = new Key( KeyValue.D0 );
			_One = new Key( KeyValue.D1 );
			_Two = new Key( KeyValue.D2 );
			_Three = new Key( KeyValue.D3 );
			_Four = new Key( KeyValue.D4 );
			_Five = new Key( KeyValue.D5 );
			_Six = new Key( KeyValue.D6 );
			_Seven = new Key( KeyValue.D7 );
			_Eight = new Key( KeyValue.D8 );
			_Nine = new Key( KeyValue.D9 );
			_Enter = new Key( KeyValue.Enter );
			_Esc = new Key( KeyValue.Esc );
			_Space = new Key( KeyValue.Space );
			_Shift = new Key( KeyValue.Shift );
			_Ctrl = new Key( KeyValue.Ctrl );
			_Alt = new Key( KeyValue.Alt );
			_Tab = new Key( KeyValue.Tab );
			_LeftArrow = new Key( KeyValue.LeftArrow );
			_RightArrow = new Key( KeyValue.RightArrow );
			_UpArrow = new Key( KeyValue.UpArrow );
			_DownArrow = new Key( KeyValue.DownArrow );
			_Insert = new Key( KeyValue.Insert );
			_Delete = new Key( KeyValue.Delete );
			_Home = new Key( KeyValue.Home );
			_End = new Key( KeyValue.End );
			_PageUp = new Key( KeyValue.PageUp );
			_PageDown = new Key( KeyValue.PageDown );
			_F1 = new Key( KeyValue.F1 );
			_F2 = new Key( KeyValue.F2 );
			_F3 = new Key( KeyValue.F3 );
			_F4 = new Key( KeyValue.F4 );
			_F5 = new Key( KeyValue.F5 );
			_F6 = new Key( KeyValue.F6 );
			_F7 = new Key( KeyValue.F7 );
			_F8 = new Key( KeyValue.F8 );
			_F9 = new Key( KeyValue.F9 );
			_F10 = new Key( KeyValue.F10 );
			_F11 = new Key( KeyValue.F11 );
			_F12 = new Key( KeyValue.F12 );
			_Minus = new Key( KeyValue.Minus );
			_Equal = new Key( KeyValue.Equal );
			_Backspace = new Key( KeyValue.Backspace );
			_OpenBracket = new Key( KeyValue.OpenBracket );
			_CloseBracket = new Key( KeyValue.CloseBracket );
		}

		/// <summary>
		/// Fills the collection that GetKey and CopyKeysDown search by value. A key missing here
		/// could never be reached from a Windows event.
		/// </summary>
		private void AddKeys()
		{
			_Keys.Add( _A );
			_Keys.Add( _B );
			_Keys.Add( _C );
			_Keys.Add( _D );
			_Keys.Add( _E );
			_Keys.Add( _F );
			_Keys.Add( _G );
			_Keys.Add( _H );
			_Keys.Add( _I );
			_Keys.Add( _J );
			_Keys.Add( _K );
			_Keys.Add( _L );
			_Keys.Add( _M );
			_Keys.Add( _N );
			_Keys.Add( _O );
			_Keys.Add( _P );
			_Keys.Add( _Q );
			_Keys.Add( _R );
			_Keys.Add( _S );
			_Keys.Add( _T );
			_Keys.Add( _U );
			_Keys.Add( _V );
			_Keys.Add( _W );
			_Keys.Add( _X );
			_Keys.Add( _Y );
			_Keys.Add( _Z );
			_Keys.Add( _Zero );
			_Keys.Add( _One );
			_Keys.Add( _Two );
			_Keys.Add( _Three );
			_Keys.Add( _Four );
			_Keys.Add( _Five );
			_Keys.Add( _Six );
			_Keys.Add( _Seven );
			_Keys.Add( _Eight );
			_Keys.Add( _Nine );
			_Keys.Add( _Enter );
			_Keys.Add( _Esc );
			_Keys.Add( _Space );
			_Keys.Add( _Shift );
			_Keys.Add( _Ctrl );
			_Keys.Add( _Alt );
			_Keys.Add( _Tab );
			_Keys.Add( _LeftArrow );
			_Keys.Add( _RightArrow );
			_Keys.Add( _UpArrow );
			_Keys.Add( _DownArrow );
			_Keys.Add( _Insert );
			_Keys.Add( _Delete );
			_Keys.Add( _Home );
			_Keys.Add( _End );
			_Keys.Add( _PageUp );
			_Keys.Add( _PageDown );
			_Keys.Add( _F1 );
			_Keys.Add( _F2 );
			_Keys.Add( _F3 );
			_Keys.Add( _F4 );
			_Keys.Add( _F5 );
			_Keys.Add( _F6 );
			_Keys.Add( _F7 );
			_Keys.Add( _F8 );
			_Keys.Add( _F9 );
			_Keys.Add( _F10 );
			_Keys.Add( _F11 );
			_Keys.Add( _F12 );
			_Keys.Add( _Minus );
			_Keys.Add( _Equal );
			_Keys.Add( _Backspace );
			_Keys.Add( _OpenBracket );
			_Keys.Add( _CloseBracket );
		}

		/// <summary>
		/// Only letters, digits, minus, equal and the brackets become data keys. Enter, Space, Tab,
		/// Backspace and the navigation, function and modifier keys keep IsData false.
		/// </summary>
		private void AssignDataKeys()
		{
			_A.SetIsData( true );
			_A.SetIsData( true );
			_B.SetIsData( true );
			_C.SetIsData( true );
			_D.SetIsData( true );
			_E.SetIsData( true );
			_F.SetIsData( true );
			_G.SetIsData( true );
			_H.SetIsData( true );
			_I.SetIsData( true );
			_J.SetIsData( true );
			_K.SetIsData( true );
			_L.SetIsData( true );
			_M.SetIsData( true );
			_N.SetIsData( true );
			_O.SetIsData( true );
			_P.SetIsData( true );
			_Q.SetIsData( true );
			_R.SetIsData( true );
			_S.SetIsData( true );
			_T.SetIsData( true );
			_U.SetIsData( true );
			_V.SetIsData( true );
			_W.SetIsData( true );
			_X.SetIsData( true );
			_Y.SetIsData( true );
			_Z.SetIsData( true );
			_Zero.SetIsData( true );
			_One.SetIsData( true );
			_Two.SetIsData( true );
			_Three.SetIsData( true );
			_Four.SetIsData( true );
			_Five.SetIsData( true );
			_Six.SetIsData( true );
			_Seven.SetIsData( true );
			_Eight.SetIsData( true );
			_Nine.SetIsData( true );
			_Minus.SetIsData( true );
			_Equal.SetIsData( true );
			_OpenBracket.SetIsData( true );
			_CloseBracket.SetIsData( true );
		}

		#endregion

		// Public methodss

		#region Shift & KeyDown and Up handling

		private Key GetKey( KeyEventArgs ea )
		{
			// Only KeyCode is used, so modifier bits in the event are ignored here; modifiers are
			// tracked as keys of their own. Returns null when _Keys has no key with the converted
			// value.
			System.Windows.Forms.Keys lKeys = ea.KeyCode;
			KeyValue lKeyValue = KeyValueConverter.Convert( lKeys ); 
			return _Keys[ lKeyValue ];
		}
		
		/// <summary>
		/// Raises the key's own KeyUp, then the keyboard's, even if the key was not recorded as
		/// down.
		/// </summary>
		public void Up( Key aKey )
		{
			if ( _Enabled && aKey != null )
			{
				if ( _KeysDown.Contains( aKey ) )
				{
					_KeysDown.Remove( aKey );
				}
				aKey.Up();
				TriggerKeyUp( aKey );	
			 }
		}

		/// <summary>
		/// Events for keys outside the supported set are dropped.
		/// </summary>
		public void Up( KeyEventArgs aKeyEventArgs )
		{
			if ( _Enabled )
			{
				Key lKey = GetKey( aKeyEventArgs );
				if ( lKey != null )
				{
					Up( lKey );
				}
			}
		}

		/// <summary>
		/// Windows repeats KeyDown while a key is held. The Contains guard keeps the key listed
		/// once, while each repeat still raises both KeyDown events.
		/// </summary>
		public void Down( Key aKey )
		{
			if ( _Enabled && aKey != null )
			{
				if ( !_KeysDown.Contains( aKey ) )
				{
					_KeysDown.Add( aKey );
				}
				aKey.Down();
				TriggerKeyDown( aKey );	
			}
		}

		public void Down( KeyEventArgs aKeyEventArgs )
		{
			if ( _Enabled )
			{
				Key lKey = GetKey( aKeyEventArgs );
				if ( lKey != null )
				{
					Down( lKey );
				}
			}
		}

		#endregion

		#region Public properties & methods

		/// <summary>
		/// The control handlers clear this again after each event, so it must be set anew for every
		/// event to be consumed.
		/// </summary>
		public bool ControlKeyEventHandled
		{
			get { return _ControlKeyEventHandled; }
			set { _ControlKeyEventHandled = value; }
		}

		public bool AllowTabBeep
		{
			get { return _AllowTabBeep; }
			set { _AllowTabBeep = value; }
		}

		public bool AllowEnterBeep
		{
			get { return _AllowEnterBeep; }
			set { _AllowEnterBeep = value; }
		}

		public bool AllowEscBeep
		{
			get { return _AllowEscBeep; }
			set { _AllowEscBeep = value; }
		}

		public CommandKeys CommandKeys
		{
			get { return _CommandKeys; }
		}

		/// <summary>
		/// While false, Down, Up and CopyModifierKeys do nothing, so presses and releases in that
		/// time are not recorded.
		/// </summary>
		public bool Enabled
		{
			get
			{
				return _Enabled;
			}
			set
			{
				_Enabled = value;
			}
		}

		/// <summary>
		/// Every supported key, found by index or by KeyValue; the value indexer returns null for a
		/// missing value.
		/// </summary>
		public KeyCollection Keys
		{
			get { return _Keys; }
		}

		public KeyCollection KeysDown
		{
			get { return _KeysDown; }
		}

		public ShortcutKeyCollection ShortcutKeys
		{
			get	{ return _ShortcutKeys; }
		}

		/// <summary>
		/// Clears the held state without raising KeyUp, then re-reads the modifiers, so Ctrl, Shift
		/// or Alt stay down only if they are physically pressed.
		/// </summary>
		public void Reset()
		{
			foreach ( Key lKey in _KeysDown )
			{
				lKey.SetIsDown( false );
			}
			_KeysDown.Clear();
			CopyModifierKeys();
		}


		/// <summary>
		/// Mirrors another keyboard's held keys onto this keyboard's own Key objects, matched by
		/// value, without raising events and regardless of Enabled. Clearing first lets Add run
		/// without a Contains check.
		/// </summary>
		public void CopyKeysDown( Keyboard aKeyboard )
		{
			foreach ( Key lKey in _KeysDown )
			{
				lKey.SetIsDown( false );
			}
			_KeysDown.Clear();
			foreach ( Key lKey in aKeyboard.KeysDown )
			{
				Key lNewKey = _Keys[ lKey.Value ];
				_KeysDown.Add( lNewKey );
				lNewKey.SetIsDown( true );
			}
		}

		#endregion

		#region IWindowsControl Members

		/// <summary>
		/// On switching controls, handlers leave the old control and the modifiers are cleared,
		/// since its releases would no longer arrive. The new control is then hooked and the
		/// modifiers re-read. Assigning null only detaches.
		/// </summary>
		System.Windows.Forms.Control IWindowsControl.WindowsControl
		{
			get { return _WindowsControl; }
			set 
			{ 
				if ( _WindowsControl != null )
				{
					_WindowsControl.KeyDown -= new KeyEventHandler( WindowsControlKeyDownHandler );
					_WindowsControl.KeyUp -= new KeyEventHandler( WindowsControlKeyUpHandler );
					_WindowsControl.KeyPress-=new KeyPressEventHandler(WindowsControlKeyPressHandler);
					ClearModifierKeys();
				}
				_WindowsControl = value; 
				if ( _WindowsControl != null )
				{
					_WindowsControl.KeyDown += new KeyEventHandler( WindowsControlKeyDownHandler );
					_WindowsControl.KeyUp += new KeyEventHandler( WindowsControlKeyUpHandler );
					_WindowsControl.KeyPress+=new KeyPressEventHandler(WindowsControlKeyPressHandler);
					CopyModifierKeys();
				}
			}
		}

		#endregion

		#region KeyDown

		/// <summary>
		/// Runs after the Key's own KeyDown, so key-level listeners act before keyboard-level ones.
		/// </summary>
		private void TriggerKeyDown( Key aKey )
		{
			if ( _KeyDownDelegate != null )
			{
				_KeyDownDelegate( aKey );
			}
		}

		/// <summary>
		/// Raised for every accepted press of any key, including repeats while the key is held.
		/// </summary>
		public event KeyDownDelegate KeyDown
		{
			add
			{
				_KeyDownDelegate = (KeyDownDelegate)Delegator.Add( _KeyDownDelegate, value );
			}
			remove
			{
				_KeyDownDelegate = (KeyDownDelegate)Delegator.Remove( _KeyDownDelegate, value );
			}
		}

		#endregion

		#region KeyUp

		/// <summary>
		/// Nothing is invoked while there are no subscribers.
		/// </summary>
		private void TriggerKeyUp( Key aKey )
		{
			if ( _KeyUpDelegate != null )
			{
				_KeyUpDelegate( aKey );
			}
		}

		/// <summary>
		/// Raised for every accepted release, after the key's own KeyUp.
		/// </summary>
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

		#region Properties

		/// <summary>
		/// Each property returns the Key instance stored in Keys, so state and subscriptions are
		/// shared with lookups by value.
		/// </summary>
		public Key A
		{
			get
			{
				return _A;
			}
		}

		public Key B
		{
			get
			{
				return _B;
			}
		}

		public Key C
		{
			get
			{
				return _C;
			}
		}

		public Key D
		{
			get
			{
				return _D;
			}
		}

		public Key E
		{
			get
			{
				return _E;
			}
		}

		public Key F
		{
			get
			{
				return _F;
			}
		}

		public Key G
		{
			get
			{
				return _G;
			}
		}

		public Key H
		{
			get
			{
				return _H;
			}
		}

		public Key I
		{
			get
			{
				return _I;
			}
		}

		public Key J
		{
			get
			{
				return _J;
			}
		}

		public Key K
		{
			get
			{
				return _K;
			}
		}

		public Key L
		{
			get
			{
				return _L;
			}
		}

		public Key M
		{
			get
			{
				return _M;
			}
		}

		public Key N
		{
			get
			{
				return _N;
			}
		}

		public Key O
		{
			get
			{
				return _O;
			}
		}

		public Key P
		{
			get
			{
				return _P;
			}
		}

		public Key Q
		{
			get
			{
				return _Q;
			}
		}

		public Key R
		{
			get
			{
				return _R;
			}
		}

		public Key S
		{
			get
			{
				return _S;
			}
		}

		public Key T
		{
			get
			{
				return _T;
			}
		}

		public Key U
		{
			get
			{
				return _U;
			}
		}

		public Key V
		{
			get
			{
				return _V;
			}
		}

		public Key W
		{
			get
			{
				return _W;
			}
		}

		public Key X
		{
			get
			{
				return _X;
			}
		}

		public Key Y
		{
			get
			{
				return _Y;
			}
		}

		public Key Z
		{
			get
			{
				return _Z;
			}
		}

		public Key Enter
		{
			get
			{
				return _Enter;
			}
		}

		public Key Esc
		{
			get
			{
				return _Esc;
			}
		}

		public Key Space
		{
			get
			{
				return _Space;
			}
		}

		public Key Shift
		{
			get
			{
				return _Shift;
			}
		}

		public Key Ctrl
		{
			get
			{
				return _Ctrl;
			}
		}

		public Key Alt
		{
			get
			{
				return _Alt;
			}
		}

		/// <summary>
		/// Alias for Alt; returns the same Key object.
		/// </summary>
		public Key Menu
		{
			get
			{
				return _Alt;
			}
		}

		public Key Tab
		{
			get
			{
				return _Tab;
			}
		}

		public Key LeftArrow
		{
			get
			{
				return _LeftArrow;
			}
		}

		public Key RightArrow
		{
			get
			{
				return _RightArrow;
			}
		}

		public Key UpArrow
		{
			get
			{
				return _UpArrow;
			}
		}

		public Key DownArrow
		{
			get
			{
				return _DownArrow;
			}
		}

		/// <summary>
		/// Digit properties use word names because an identifier cannot start with a digit.
		/// </summary>
		public Key Zero
		{
			get
			{
				return _Zero;
			}
		}

		public Key One
		{
			get
			{
				return _One;
			}
		}

		public Key Two
		{
			get
			{
				return _Two;
			}
		}

		public Key Three
		{
			get
			{
				return _Three;
			}
		}

		public Key Four
		{
			get
			{
				return _Four;
			}
		}

		public Key Five
		{
			get
			{
				return _Five;
			}
		}

		public Key Six
		{
			get
			{
				return _Six;
			}
		}

		public Key Seven
		{
			get
			{
				return _Seven;
			}
		}

		public Key Eight
		{
			get
			{
				return _Eight;
			}
		}

		public Key Nine
		{
			get
			{
				return _Nine;
			}
		}

		public Key Insert
		{
			get
			{
				return _Insert;
			}
		}

		public Key Delete
		{
			get
			{
				return _Delete;
			}
		}

		public Key Home
		{
			get
			{
				return _Home;
			}
		}

		public Key End
		{
			get
			{
				return _End;
			}
		}

		public Key PageUp
		{
			get
			{
				return _PageUp;
			}
		}

		public Key PageDown
		{
			get
			{
				return _PageDown;
			}
		}

		public Key F1
		{
			get
			{
				return _F1;
			}
		}

		public Key F2
		{
			get
			{
				return _F2;
			}
		}

		public Key F3
		{
			get
			{
				return _F3;
			}
		}

		public Key F4
		{
			get
			{
				return _F4;
			}
		}

		public Key F5
		{
			get
			{
				return _F5;
			}
		}

		public Key F6
		{
			get
			{
				return _F6;
			}
		}

		public Key F7
		{
			get
			{
				return _F7;
			}
		}

		public Key F8
		{
			get
			{
				return _F8;
			}
		}

		public Key F9
		{
			get
			{
				return _F9;
			}
		}

		public Key F10
		{
			get
			{
				return _F10;
			}
		}

		public Key F11
		{
			get
			{
				return _F11;
			}
		}

		public Key F12
		{
			get
			{
				return _F12;
			}
		}

		public Key Minus
		{
			get
			{
				return _Minus;
			}
		}

		public Key Equal
		{
			get
			{
				return _Equal;
			}
		}

		/// <summary>
		/// Backspace is not a data key, unlike Minus and Equal.
		/// </summary>
		public Key Backspace
		{
			get
			{
				return _Backspace;
			}
		}

		public Key OpenBracket
		{
			get
			{
				return _OpenBracket;
			}
		}

		public Key CloseBracket
		{
			get
			{
				return _CloseBracket;
			}
		}

		#endregion
	}
}
