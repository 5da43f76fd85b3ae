/*
 * A list of ControlMirror objects that throws when a mirror is added twice or when removing one it
 * does not hold. It finds a mirror by its source control with a linear scan from the front.
 */
using System;
using System.Collections;

namespace quavono
{
	/// <summary>
	/// Summary description for ControlMirrorCollection.
	/// </summary>
	public class ControlMirrorCollection : CollectionBase
	{
		public void Add( ControlMirror aControlMirror )
		{
			if( InnerList.Contains( aControlMirror ) )
			{
				throw new Exception( this.GetType().FullName + String.Format( ".Add(): {0} is already in the collection", aControlMirror.GetType().Name ) );
			}
			InnerList.Add( aControlMirror );
		}

		public int IndexOf( Control aSourceControl )
		{
			int
				lFound = -1;
			int
				lIndex = 0;

			// Stops at the first mirror whose SourceControl equals aSourceControl under ==, and
			// returns -1 when none does, including on an empty list.
			while( lFound == -1 && lIndex < Count )
			{
				ControlMirror
					lMirror = this[lIndex];
				if( lMirror.SourceControl == aSourceControl )
				{
					lFound = lIndex;
				}
				else
				{
					lIndex++;
				}
			}
			return lFound;
		}

		public ControlMirror Find( Control aSourceControl )
		{
			int
				lIndex = IndexOf( aSourceControl );
			if( lIndex != -1 )
			{
				return this[lIndex];
			}
			return null;
		}

		public void Remove( ControlMirror aControlMirror )
		{
			if( !InnerList.Contains( aControlMirror ) )
			{
				throw new Exception( this.GetType().FullName + String.Format( ".Remove(): {0} not in the collection", aControlMirror.GetType().Name ) );
			}
			InnerList.Remove( aControlMirror );
		}

		public ControlMirror this[int aIndex]
		{
			get { return (ControlMirror) InnerList[aIndex]; }
		}

		/// <summary>
		/// Returns null rather than throwing when no mirror has this source.
		/// </summary>
		public ControlMirror this[Control aSourceControl]
		{
			get
			{
				return Find( aSourceControl );
			}
		}
	}
}
