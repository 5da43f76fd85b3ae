/*
 * Holds resize listeners without duplicates; Bounds passes each Start, Resize, End and Cancel call
 * on to them in the order they were added, and Add or Remove throw on a repeat or a missing entry.
 */
using System;
using System.Collections;

namespace quavono
{
	public class IResizeCollection : CollectionBase
	{
		public void Add( IResize aIResize )
		{
			if ( InnerList.Contains( aIResize ) )
			{
				throw new Exception( this.GetType().FullName + string.Format( ".Add(): {0} already in collection.", aIResize ) );
			}

			InnerList.Add( aIResize );
		}

		public void Remove( IResize aIResize )
		{
			if ( !InnerList.Contains( aIResize ) )
			{
				throw new Exception( this.GetType().FullName + string.Format( ".Remove(): {0} not in collection.", aIResize ) );
			}

			InnerList.Remove( aIResize );
		}

	}
}
