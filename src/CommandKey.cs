/*
 * Wraps one key's down and up handling in two stacks, so callers can set a base delegate and add
 * or remove further handlers through events. CommandKeys builds one such wrapper each for the
 * keyboard's Enter and Esc keys.
 */
namespace quavono
{
	using System.Windows.Forms;

	public class CommandKey
	{
		public CommandKey(Key aKey)
		{
			_KeyDownStack = new KeyDownStack(aKey);
			_KeyUpStack = new KeyUpStack(aKey);
		}

		private KeyDownStack _KeyDownStack;
		private KeyUpStack _KeyUpStack;

		public KeyDownDelegate KeyDownBase
		{
			get
			{
				return _KeyDownStack.KeyDownBase;
			}
			set
			{
				_KeyDownStack.KeyDownBase = value;
			}
		}

		public KeyUpDelegate KeyUpBase
		{
			get
			{
				return _KeyUpStack.KeyUpBase;
			}
			set
			{
				_KeyUpStack.KeyUpBase = value;
			}
		}

		/// <summary>
		/// Custom accessors send subscriptions into the stack, so this class keeps no delegate
		/// field of its own.
		/// </summary>
		public event KeyDownDelegate KeyDown
		{
			add
			{
				_KeyDownStack.Add(value);
			}
			remove
			{
				_KeyDownStack.Remove(value);			
			}
		}

		public event KeyUpDelegate KeyUp
		{
			add
			{
				_KeyUpStack.Add(value);
			}
			remove
			{
				_KeyUpStack.Remove(value);			
			}
		}
	}

	public class CommandKeys
	{
		private CommandKey _Enter;
		private CommandKey _Esc;

		public CommandKeys(Keyboard aKeyboard)
		{
			_Enter = new CommandKey(aKeyboard.Enter);
			_Esc = new CommandKey(aKeyboard.Esc);
		}

		public CommandKey Enter
		{
			get
			{
				return _Enter;
			}
		}

		public CommandKey Esc
		{
			get
			{
				return _Esc;
			}
		}
	}
}
