/*
 * Holds Bounds objects without duplicates: Add throws if the instance is already present and
 * Remove throws if it is absent, instead of ignoring either case.
 */
using System;
using System.Collections;

namespace quavono
{
	public class BoundsCollection : CollectionBase
	{
		public void Add( Bounds aBounds )
		{
			// Bounds does not override Equals, so this test compares references and two instances
			// with equal rectangles can both be added.
			if ( InnerList.Contains( aBounds ) )
			{
				throw new Exception( this.GetType().FullName + string.Format( ".Add(): {0} already in collection.", aBounds ) );
			}

			InnerList.Add( aBounds );
		}

		public void Remove( Bounds aBounds )
		{
			if ( !InnerList.Contains( aBounds ) )
			{
				throw new Exception( this.GetType().FullName + string.Format( ".Remove(): {0} not in collection.", aBounds ) );
			}

			InnerList.Remove( aBounds );
		}

	}
}
