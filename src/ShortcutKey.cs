/*
 * Represents a key combination as an ordered KeyValueCollection plus a display label. The label
 * defaults to the key names joined by '+' but can be replaced, and the empty constructor leaves it
 * null. Equality compares only the joined names, so order matters and labels are ignored.
 */
namespace quavono
{
	public class ShortcutKey
	{
		private KeyValueCollection _KeyValues;
		private string _DisplayText;

		public ShortcutKey()
		{
			_KeyValues = new KeyValueCollection();
		}

		public ShortcutKey( params KeyValue[] aKeyValues )
		{
			_KeyValues = new KeyValueCollection();

			// A repeated key throws from KeyValueCollection.Add.
			foreach ( KeyValue lKeyValue in aKeyValues )
			{
				// Add KeyValue to shortcut.
				_KeyValues.Add( lKeyValue );
			}

			_DisplayText = this.Sum();
		}

		/// <summary>
		/// Chains to the key constructor, so the generated label is built first and then
		/// overwritten.
		/// </summary>
		public ShortcutKey( string aDisplayText, params KeyValue[] aKeyValues ) : this( aKeyValues )
		{
			_DisplayText = aDisplayText;
		}

		private string Sum()
		{
			string lSum = string.Empty;

			foreach ( KeyValue lKeyValue in _KeyValues )
			{
				lSum = lSum + lKeyValue.ToString() + "+";
			}

			// Remove any trailing '+'.
			if ( lSum.EndsWith( "+" ) )
			{
				lSum = lSum.Remove( lSum.Length - 1, 1 );
			}

			return lSum;
		}

		public override string ToString()
		{
			return _DisplayText;
		}

		public string DisplayText
		{
			get
			{
				return _DisplayText;
			}
			set
			{
				_DisplayText = value;
			}
		}

		public bool Equals( ShortcutKey aShortcutKey )
		{
			return this.Sum() == aShortcutKey.Sum();
		}

		public KeyValueCollection KeyValues
		{
			get
			{
				return _KeyValues;
			}
		}
	}
}
