/*
 * Keeps an ordered list of KeyValue entries with each value at most once: Add throws on a value
 * already present, Remove throws on one that is absent, and the read-only indexer casts entries
 * back by position.
 */
namespace quavono
{
	using System;
	using System.Collections;

	public class KeyValueCollection : CollectionBase
	{
		public void Add( KeyValue aKeyValue )
		{
			if ( InnerList.Contains( aKeyValue ) )
			{
				throw new Exception( this.GetType().FullName + string.Format( ".Add(): {0} already in collection.", aKeyValue.ToString() ) );
			}

			InnerList.Add( aKeyValue );
		}

		public void Remove( KeyValue aKeyValue )
		{
			if ( !InnerList.Contains( aKeyValue ) )
			{
				throw new Exception( this.GetType().FullName + string.Format( ".Remove(): {0} not in collection.", aKeyValue.ToString() ) );
			}

			InnerList.Remove( aKeyValue );
		}

		public KeyValue this[int aIndex]
		{
			get
			{
				return (KeyValue)InnerList[aIndex];
			}
		}
	}
}
