/*
 * Keeps Key objects in insertion order, refuses a key already present, and looks keys up by value
 * with a linear scan.
 */
using System;

namespace quavono
{
	public class KeyCollection : System.Collections.CollectionBase
	{
		#region Constructor

		public KeyCollection(params Key[] aKeys)
		{
			foreach(Key lKey in aKeys)
			{
				this.Add(lKey);
			}
		}

		#endregion

		/// <summary>
		/// Duplicates are found with InnerList.Contains, and Key does not override Equals, so only
		/// the same instance counts; two separate keys with one value are both accepted.
		/// </summary>
		public void Add( Key aKey )
		{
			if ( InnerList.Contains( aKey ) )
			{
				throw new Exception( GetType().FullName + String.Format( ".Add(): {0} already in collection.", aKey.GetType().Name ) );
			}
			InnerList.Add( aKey );
		}

		public bool Contains( Key aKey )
		{
			return InnerList.Contains( aKey );
		}

		public Key Find( KeyValue aKeyValue )
		{
			int lIndex = IndexOf( aKeyValue );
			if ( lIndex != -1 )
			{
				return this[ lIndex ];
			}
			return null;
		}

		/// <summary>
		/// Scans from the start and stops at the first key whose Value matches, returning its
		/// index, or -1 when none does, including on an empty collection.
		/// </summary>
		public int IndexOf( KeyValue aKeyValue )
		{
			int lIndexOf = -1;
			int lIndex = 0;
			while ( lIndexOf == -1 && lIndex < Count )
			{
				Key lKey = this[ lIndex ];
				if ( lKey.Value == aKeyValue )
				{
					lIndexOf = lIndex;
				}
				else
				{
					lIndex++;
				}
			}
			return lIndexOf;
		}

		/// <summary>
		/// Throws on a missing key, so callers check Contains first.
		/// </summary>
		public void Remove( Key aKey )
		{
			if ( !InnerList.Contains( aKey ) )
			{
				throw new Exception( GetType().FullName + String.Format( ".Remove(): {0} not in collection.", aKey.GetType().Name ) );
			}
			InnerList.Remove( aKey );
		}


		public Key this[ int aIndex ]
		{
			get { return (Key)InnerList[ aIndex ]; }
		}

		/// <summary>
		/// Returns null instead of throwing when no key has the value.
		/// </summary>
		public Key this[ KeyValue aKeyValue ]
		{
			get { return Find( aKeyValue ); }
		}
	}
}
