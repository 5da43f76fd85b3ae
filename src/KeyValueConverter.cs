/*
 * Translates between Windows Forms Keys codes, the program's KeyValue names and single-letter
 * strings, all by fixed switch tables. The first two overloads mirror each other, so each key
 * listed in one maps back to the same key in the other. Anything unlisted falls to a neutral
 * default: KeyValue.Unknown one way, Keys.None the other. The string overload recognises only the
 * letters A to Z, in either case. The class holds no state and cannot be instantiated, so callers
 * use the static Convert overloads directly, chosen by argument type.
 */
using System;
using System.Xml.Serialization;

namespace quavono
{
	/// <summary>
	/// C# picks among the three static Convert overloads by the argument's type: Keys, KeyValue or
	/// string.
	/// </summary>
	public sealed class KeyValueConverter
	{
		/// <summary>
		/// Private so no instance can be made outside the class; every member is static.
		/// </summary>
		private KeyValueConverter() {}

		/// <summary>
		/// Matches the whole Keys value exactly, so a value carrying modifier flags never hits a
		/// case: Keys.A | Keys.Control is 65 + 131072 = 131137, which no case lists, so it returns
		/// Unknown. Callers must strip modifiers first, for example with Keys.KeyCode.
		/// </summary>
		public static KeyValue Convert( System.Windows.Forms.Keys aWindowsKey )
		{
			switch ( aWindowsKey )
			{
				// The modifiers are matched by their key codes ControlKey, Menu and ShiftKey, not
				// by the Control, Alt and Shift flags, so only a plain press of the modifier key
				// itself matches here.
				case System.Windows.Forms.Keys.ControlKey: return KeyValue.Ctrl;
				// Menu is the Windows key code for Alt; the Keys.Alt flag is a different value and
				// would fall to the default.
				case System.Windows.Forms.Keys.Menu: return KeyValue.Alt;
				case System.Windows.Forms.Keys.ShiftKey: return KeyValue.Shift;
				case System.Windows.Forms.Keys.Space: return KeyValue.Space;
				case System.Windows.Forms.Keys.Tab: return KeyValue.Tab;
				// Back is the Backspace key, distinct from Delete below.
				case System.Windows.Forms.Keys.Back: return KeyValue.Backspace;
				// Keys.Enter has the same numeric value as Return, so Enter input is caught here
				// too.
				case System.Windows.Forms.Keys.Return: return KeyValue.Enter;
				case System.Windows.Forms.Keys.Escape: return KeyValue.Esc;
				case System.Windows.Forms.Keys.Home: return KeyValue.Home;
				case System.Windows.Forms.Keys.End: return KeyValue.End;
				case System.Windows.Forms.Keys.Delete: return KeyValue.Delete;
				// PageUp and PageDown share values with Keys.Prior and Keys.Next, so those names
				// land here as well.
				case System.Windows.Forms.Keys.PageUp: return KeyValue.PageUp;
				case System.Windows.Forms.Keys.PageDown: return KeyValue.PageDown;
				case System.Windows.Forms.Keys.Insert: return KeyValue.Insert;
				case System.Windows.Forms.Keys.Up: return KeyValue.UpArrow;
				case System.Windows.Forms.Keys.Down: return KeyValue.DownArrow;
				case System.Windows.Forms.Keys.Left: return KeyValue.LeftArrow;
				case System.Windows.Forms.Keys.Right: return KeyValue.RightArrow;
				// Capital is the Caps Lock key code and equals Keys.CapsLock.
				case System.Windows.Forms.Keys.Capital: return KeyValue.CapsLock;
				case System.Windows.Forms.Keys.NumLock: return KeyValue.NumLock;
				// Scroll is Scroll Lock; PrintScreen shares its value with Keys.Snapshot.
				case System.Windows.Forms.Keys.Scroll: return KeyValue.ScrLk;
				case System.Windows.Forms.Keys.PrintScreen: return KeyValue.PrtScn;
				case System.Windows.Forms.Keys.Pause: return KeyValue.Pause;
				// Letters map one to one; Keys has no separate lowercase codes, so case is not
				// part of the input.
				case System.Windows.Forms.Keys.A: return KeyValue.A;
				case System.Windows.Forms.Keys.B: return KeyValue.B;
				case System.Windows.Forms.Keys.C: return KeyValue.C;
				case System.Windows.Forms.Keys.D: return KeyValue.D;
				case System.Windows.Forms.Keys.E: return KeyValue.E;
				case System.Windows.Forms.Keys.F: return KeyValue.F;
				case System.Windows.Forms.Keys.G: return KeyValue.G;
				case System.Windows.Forms.Keys.H: return KeyValue.H;
				case System.Windows.Forms.Keys.I: return KeyValue.I;
				case System.Windows.Forms.Keys.J: return KeyValue.J;
				case System.Windows.Forms.Keys.K: return KeyValue.K;
				case System.Windows.Forms.Keys.L: return KeyValue.L;
				case System.Windows.Forms.Keys.M: return KeyValue.M;
				case System.Windows.Forms.Keys.N: return KeyValue.N;
				case System.Windows.Forms.Keys.O: return KeyValue.O;
				case System.Windows.Forms.Keys.P: return KeyValue.P;
				case System.Windows.Forms.Keys.Q: return KeyValue.Q;
				case System.Windows.Forms.Keys.R: return KeyValue.R;
				case System.Windows.Forms.Keys.S: return KeyValue.S;
				case System.Windows.Forms.Keys.T: return KeyValue.T;
				case System.Windows.Forms.Keys.U: return KeyValue.U;
				case System.Windows.Forms.Keys.V: return KeyValue.V;
				case System.Windows.Forms.Keys.W: return KeyValue.W;
				case System.Windows.Forms.Keys.X: return KeyValue.X;
				case System.Windows.Forms.Keys.Y: return KeyValue.Y;
				case System.Windows.Forms.Keys.Z: return KeyValue.Z;
				// D0 to D9 are the digit keys of the main row; numeric keypad digits have their
				// own NumPad codes below and stay distinct in KeyValue.
				case System.Windows.Forms.Keys.D0: return KeyValue.D0;
				case System.Windows.Forms.Keys.D1: return KeyValue.D1;
				case System.Windows.Forms.Keys.D2: return KeyValue.D2;
				case System.Windows.Forms.Keys.D3: return KeyValue.D3;
				case System.Windows.Forms.Keys.D4: return KeyValue.D4;
				case System.Windows.Forms.Keys.D5: return KeyValue.D5;
				case System.Windows.Forms.Keys.D6: return KeyValue.D6;
				case System.Windows.Forms.Keys.D7: return KeyValue.D7;
				case System.Windows.Forms.Keys.D8: return KeyValue.D8;
				case System.Windows.Forms.Keys.D9: return KeyValue.D9;
				// Only keypad digits are mapped; keypad operators such as Keys.Add, Keys.Multiply
				// or Keys.Decimal have no case and return Unknown.
				case System.Windows.Forms.Keys.NumPad0: return KeyValue.NumPad0;
				case System.Windows.Forms.Keys.NumPad1: return KeyValue.NumPad1;
				case System.Windows.Forms.Keys.NumPad2: return KeyValue.NumPad2;
				case System.Windows.Forms.Keys.NumPad3: return KeyValue.NumPad3;
				case System.Windows.Forms.Keys.NumPad4: return KeyValue.NumPad4;
				case System.Windows.Forms.Keys.NumPad5: return KeyValue.NumPad5;
				case System.Windows.Forms.Keys.NumPad6: return KeyValue.NumPad6;
				case System.Windows.Forms.Keys.NumPad7: return KeyValue.NumPad7;
				case System.Windows.Forms.Keys.NumPad8: return KeyValue.NumPad8;
				case System.Windows.Forms.Keys.NumPad9: return KeyValue.NumPad9;
				// The full F1 to F24 range of Keys is covered.
				case System.Windows.Forms.Keys.F1: return KeyValue.F1;
				case System.Windows.Forms.Keys.F2: return KeyValue.F2;
				case System.Windows.Forms.Keys.F3: return KeyValue.F3;
				case System.Windows.Forms.Keys.F4: return KeyValue.F4;
				case System.Windows.Forms.Keys.F5: return KeyValue.F5;
				case System.Windows.Forms.Keys.F6: return KeyValue.F6;
				case System.Windows.Forms.Keys.F7: return KeyValue.F7;
				case System.Windows.Forms.Keys.F8: return KeyValue.F8;
				case System.Windows.Forms.Keys.F9: return KeyValue.F9;
				case System.Windows.Forms.Keys.F10: return KeyValue.F10;
				case System.Windows.Forms.Keys.F11: return KeyValue.F11;
				case System.Windows.Forms.Keys.F12: return KeyValue.F12;
				case System.Windows.Forms.Keys.F13: return KeyValue.F13;
				case System.Windows.Forms.Keys.F14: return KeyValue.F14;
				case System.Windows.Forms.Keys.F15: return KeyValue.F15;
				case System.Windows.Forms.Keys.F16: return KeyValue.F16;
				case System.Windows.Forms.Keys.F17: return KeyValue.F17;
				case System.Windows.Forms.Keys.F18: return KeyValue.F18;
				case System.Windows.Forms.Keys.F19: return KeyValue.F19;
				case System.Windows.Forms.Keys.F20: return KeyValue.F20;
				case System.Windows.Forms.Keys.F21: return KeyValue.F21;
				case System.Windows.Forms.Keys.F22: return KeyValue.F22;
				case System.Windows.Forms.Keys.F23: return KeyValue.F23;
				case System.Windows.Forms.Keys.F24: return KeyValue.F24;
				// The Oem codes are the punctuation keys of a US layout; some KeyValue names
				// follow the key's unshifted character and others its shifted one, as Oemtilde
				// becomes Tilde but Oemplus becomes Equal.
				case System.Windows.Forms.Keys.Oemtilde: return KeyValue.Tilde;
				case System.Windows.Forms.Keys.OemMinus: return KeyValue.Minus;
				case System.Windows.Forms.Keys.Oemplus: return KeyValue.Equal;
				case System.Windows.Forms.Keys.Oemcomma: return KeyValue.Comma;
				case System.Windows.Forms.Keys.OemPeriod: return KeyValue.Period;
				// OemQuestion is the /? key, hence ForwardSlash.
				case System.Windows.Forms.Keys.OemQuestion: return KeyValue.ForwardSlash;
				case System.Windows.Forms.Keys.OemSemicolon: return KeyValue.SemiColon;
				case System.Windows.Forms.Keys.OemQuotes: return KeyValue.SingleQuote;
				case System.Windows.Forms.Keys.OemOpenBrackets: return KeyValue.OpenBracket;
				case System.Windows.Forms.Keys.OemCloseBrackets: return KeyValue.CloseBracket;
				// OemPipe is the \| key, hence BackSlash.
				case System.Windows.Forms.Keys.OemPipe: return KeyValue.BackSlash;
				// Everything not listed yields Unknown rather than throwing, including left and
				// right variants such as LShiftKey or RMenu, the Windows keys and any combined
				// flags.
				default: return KeyValue.Unknown;
			}
		}

		/// <summary>
		/// Inverse of the Keys overload: each KeyValue listed here returns exactly the Keys code
		/// that the other overload maps to it, so a listed key survives a round trip; Keys.Enter
		/// input, for instance, comes back as Keys.Return, which is the same number.
		/// </summary>
		public static System.Windows.Forms.Keys Convert( KeyValue aKeyValue )
		{
			switch ( aKeyValue )
			{
				// Modifiers come back as key codes, not flags, so they cannot be OR-ed with
				// another key to form a chord: ControlKey (17) OR S (83) gives 83, which is plain
				// S.
				case KeyValue.Ctrl: return System.Windows.Forms.Keys.ControlKey;
				case KeyValue.Alt: return System.Windows.Forms.Keys.Menu;
				case KeyValue.Shift: return System.Windows.Forms.Keys.ShiftKey;
				case KeyValue.Space: return System.Windows.Forms.Keys.Space;
				case KeyValue.Tab: return System.Windows.Forms.Keys.Tab;
				case KeyValue.Backspace: return System.Windows.Forms.Keys.Back;
				// Returns Return, which is numerically Keys.Enter, so comparisons with either name
				// succeed.
				case KeyValue.Enter: return System.Windows.Forms.Keys.Return;
				case KeyValue.Esc: return System.Windows.Forms.Keys.Escape;
				case KeyValue.Home: return System.Windows.Forms.Keys.Home;
				case KeyValue.End: return System.Windows.Forms.Keys.End;
				case KeyValue.Delete: return System.Windows.Forms.Keys.Delete;
				case KeyValue.PageUp: return System.Windows.Forms.Keys.PageUp;
				case KeyValue.PageDown: return System.Windows.Forms.Keys.PageDown;
				case KeyValue.Insert: return System.Windows.Forms.Keys.Insert;
				case KeyValue.UpArrow: return System.Windows.Forms.Keys.Up;
				case KeyValue.DownArrow: return System.Windows.Forms.Keys.Down;
				case KeyValue.LeftArrow: return System.Windows.Forms.Keys.Left;
				case KeyValue.RightArrow: return System.Windows.Forms.Keys.Right;
				// Capital rather than CapsLock; both names carry the same value.
				case KeyValue.CapsLock: return System.Windows.Forms.Keys.Capital;
				case KeyValue.NumLock: return System.Windows.Forms.Keys.NumLock;
				case KeyValue.ScrLk: return System.Windows.Forms.Keys.Scroll;
				case KeyValue.PrtScn: return System.Windows.Forms.Keys.PrintScreen;
				case KeyValue.Pause: return System.Windows.Forms.Keys.Pause;
				case KeyValue.A: return System.Windows.Forms.Keys.A;
				case KeyValue.B: return System.Windows.Forms.Keys.B;
				case KeyValue.C: return System.Windows.Forms.Keys.C;
				case KeyValue.D: return System.Windows.Forms.Keys.D;
				case KeyValue.E: return System.Windows.Forms.Keys.E;
				case KeyValue.F: return System.Windows.Forms.Keys.F;
				case KeyValue.G: return System.Windows.Forms.Keys.G;
				case KeyValue.H: return System.Windows.Forms.Keys.H;
				case KeyValue.I: return System.Windows.Forms.Keys.I;
				case KeyValue.J: return System.Windows.Forms.Keys.J;
				case KeyValue.K: return System.Windows.Forms.Keys.K;
				case KeyValue.L: return System.Windows.Forms.Keys.L;
				case KeyValue.M: return System.Windows.Forms.Keys.M;
				case KeyValue.N: return System.Windows.Forms.Keys.N;
				case KeyValue.O: return System.Windows.Forms.Keys.O;
				case KeyValue.P: return System.Windows.Forms.Keys.P;
				case KeyValue.Q: return System.Windows.Forms.Keys.Q;
				case KeyValue.R: return System.Windows.Forms.Keys.R;
				case KeyValue.S: return System.Windows.Forms.Keys.S;
				case KeyValue.T: return System.Windows.Forms.Keys.T;
				case KeyValue.U: return System.Windows.Forms.Keys.U;
				case KeyValue.V: return System.Windows.Forms.Keys.V;
				case KeyValue.W: return System.Windows.Forms.Keys.W;
				case KeyValue.X: return System.Windows.Forms.Keys.X;
				case KeyValue.Y: return System.Windows.Forms.Keys.Y;
				case KeyValue.Z: return System.Windows.Forms.Keys.Z;
				// Main-row digits return D0 to D9 and never the NumPad codes, which keeps the two
				// digit sets apart in both directions.
				case KeyValue.D0: return System.Windows.Forms.Keys.D0;
				case KeyValue.D1: return System.Windows.Forms.Keys.D1;
				case KeyValue.D2: return System.Windows.Forms.Keys.D2;
				case KeyValue.D3: return System.Windows.Forms.Keys.D3;
				case KeyValue.D4: return System.Windows.Forms.Keys.D4;
				case KeyValue.D5: return System.Windows.Forms.Keys.D5;
				case KeyValue.D6: return System.Windows.Forms.Keys.D6;
				case KeyValue.D7: return System.Windows.Forms.Keys.D7;
				case KeyValue.D8: return System.Windows.Forms.Keys.D8;
				case KeyValue.D9: return System.Windows.Forms.Keys.D9;
				case KeyValue.NumPad0: return System.Windows.Forms.Keys.NumPad0;
				case KeyValue.NumPad1: return System.Windows.Forms.Keys.NumPad1;
				case KeyValue.NumPad2: return System.Windows.Forms.Keys.NumPad2;
				case KeyValue.NumPad3: return System.Windows.Forms.Keys.NumPad3;
				case KeyValue.NumPad4: return System.Windows.Forms.Keys.NumPad4;
				case KeyValue.NumPad5: return System.Windows.Forms.Keys.NumPad5;
				case KeyValue.NumPad6: return System.Windows.Forms.Keys.NumPad6;
				case KeyValue.NumPad7: return System.Windows.Forms.Keys.NumPad7;
				case KeyValue.NumPad8: return System.Windows.Forms.Keys.NumPad8;
				case KeyValue.NumPad9: return System.Windows.Forms.Keys.NumPad9;
				case KeyValue.F1: return System.Windows.Forms.Keys.F1;
				case KeyValue.F2: return System.Windows.Forms.Keys.F2;
				case KeyValue.F3: return System.Windows.Forms.Keys.F3;
				case KeyValue.F4: return System.Windows.Forms.Keys.F4;
				case KeyValue.F5: return System.Windows.Forms.Keys.F5;
				case KeyValue.F6: return System.Windows.Forms.Keys.F6;
				case KeyValue.F7: return System.Windows.Forms.Keys.F7;
				case KeyValue.F8: return System.Windows.Forms.Keys.F8;
				case KeyValue.F9: return System.Windows.Forms.Keys.F9;
				case KeyValue.F10: return System.Windows.Forms.Keys.F10;
				case KeyValue.F11: return System.Windows.Forms.Keys.F11;
				case KeyValue.F12: return System.Windows.Forms.Keys.F12;
				case KeyValue.F13: return System.Windows.Forms.Keys.F13;
				case KeyValue.F14: return System.Windows.Forms.Keys.F14;
				case KeyValue.F15: return System.Windows.Forms.Keys.F15;
				case KeyValue.F16: return System.Windows.Forms.Keys.F16;
				case KeyValue.F17: return System.Windows.Forms.Keys.F17;
				case KeyValue.F18: return System.Windows.Forms.Keys.F18;
				case KeyValue.F19: return System.Windows.Forms.Keys.F19;
				case KeyValue.F20: return System.Windows.Forms.Keys.F20;
				case KeyValue.F21: return System.Windows.Forms.Keys.F21;
				case KeyValue.F22: return System.Windows.Forms.Keys.F22;
				case KeyValue.F23: return System.Windows.Forms.Keys.F23;
				case KeyValue.F24: return System.Windows.Forms.Keys.F24;
				// Oem codes return the same physical keys as in the first overload, so the
				// US-layout naming applies here too.
				case KeyValue.Tilde: return System.Windows.Forms.Keys.Oemtilde;
				case KeyValue.Minus: return System.Windows.Forms.Keys.OemMinus;
				case KeyValue.Equal: return System.Windows.Forms.Keys.Oemplus;
				case KeyValue.Comma: return System.Windows.Forms.Keys.Oemcomma;
				case KeyValue.Period: return System.Windows.Forms.Keys.OemPeriod;
				case KeyValue.ForwardSlash: return System.Windows.Forms.Keys.OemQuestion;
				case KeyValue.SemiColon: return System.Windows.Forms.Keys.OemSemicolon;
				case KeyValue.SingleQuote: return System.Windows.Forms.Keys.OemQuotes;
				case KeyValue.OpenBracket: return System.Windows.Forms.Keys.OemOpenBrackets;
				case KeyValue.CloseBracket: return System.Windows.Forms.Keys.OemCloseBrackets;
				case KeyValue.BackSlash: return System.Windows.Forms.Keys.OemPipe;
				// Unknown and any KeyValue not listed return Keys.None, which is zero, instead of
				// throwing, so callers can test for None before using the result.
				default: return System.Windows.Forms.Keys.None;
			}
		}

		/// <summary>
		/// Only single letters are recognised: "s" and "S" both give KeyValue.S, while digits,
		/// names such as "Ctrl" and longer strings return Unknown.
		/// </summary>
		public static KeyValue Convert( string aKeyValueString )
		{
			// Upper-casing makes the match case-insensitive; it uses the current culture, and a
			// null argument throws NullReferenceException here.
			string lKeyValueString = aKeyValueString.ToUpper();

			// A string switch compares exactly, so surrounding spaces send a string to the
			// default.
			switch ( lKeyValueString )
			{
				case "A": return KeyValue.A;
				case "B": return KeyValue.B;
				case "C": return KeyValue.C;
				case "D": return KeyValue.D;
				case "E": return KeyValue.E;
				case "F": return KeyValue.F;
				case "G": return KeyValue.G;
				case "H": return KeyValue.H;
				case "I": return KeyValue.I;
				case "J": return KeyValue.J;
				case "K": return KeyValue.K;
				case "L": return KeyValue.L;
				case "M": return KeyValue.M;
				case "N": return KeyValue.N;
				case "O": return KeyValue.O;
				case "P": return KeyValue.P;
				case "Q": return KeyValue.Q;
				case "R": return KeyValue.R;
				case "S": return KeyValue.S;
				case "T": return KeyValue.T;
				case "U": return KeyValue.U;
				case "V": return KeyValue.V;
				case "W": return KeyValue.W;
				case "X": return KeyValue.X;
				case "Y": return KeyValue.Y;
				case "Z": return KeyValue.Z;

				// Any other text gives Unknown, matching the Keys overload's fallback.
				default: return KeyValue.Unknown;
			}
		}
	}
}
