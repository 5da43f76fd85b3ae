/*
 * Holds ShortcutKey objects with no two sharing a key sequence. IndexOf scans with
 * ShortcutKey.Equals, which compares joined key names, and Contains, Add and Remove all rely on
 * that scan, so a new object with the same keys but a different label is rejected as a duplicate.
 */
namespace quavono
{
	using System;
	using System.Collections;
	using System.Runtime.Serialization.Formatters.Soap;
	using System.Xml.Serialization;

	public class ShortcutKeyCollection : CollectionBase
	{
		public void Add( ShortcutKey aShortcutKey )
		{
			// Check for duplicate ShortcutKeys.
			if ( this.Contains( aShortcutKey ) )
			{
				throw new Exception( this.GetType().FullName + string.Format( ".Add(): {0} already in collection.", aShortcutKey.GetType().Name ) );
			}

			InnerList.Add( aShortcutKey );
		}

		public void Remove( ShortcutKey aShortcutKey )
		{
			// Ensure collection contains specified item.
			if ( !this.Contains( aShortcutKey ) )
			{
				throw new Exception( this.GetType().FullName + string.Format( ".Remove(): {0} not in collection.", aShortcutKey.GetType().Name ) );
			}

			InnerList.Remove( aShortcutKey );
		}

		public bool Contains( ShortcutKey aShortcutKey )
		{
			return ( this.IndexOf( aShortcutKey ) != -1 );
		}

		public int IndexOf( ShortcutKey aShortcutKey )
		{
			int lIndex = -1;
			int lCount = 0;
			bool lComplete = false;

			// Stops at the first match, so the lowest index comes back; an empty list or no match
			// leaves -1.
			while ( !lComplete && ( lCount < this.Count ) )
			{
				ShortcutKey lShortcutKey = (ShortcutKey)this[lCount];

				// A null argument reaches aShortcutKey.Sum() and throws once the list holds an
				// item.
				if ( lShortcutKey.Equals( aShortcutKey ) == true )
				{
					lIndex = lCount;
					lComplete = true;
				}

				lCount++;
			}

			return lIndex;			
		}

		public ShortcutKey this[int aIndex]
		{
			get
			{
				// The appropriate item is retrieved from the underlying object using the desired index.
				return (ShortcutKey)InnerList[aIndex];
			}
		}
	}
}
