/*
 * Typed list of NegativeAtomShifter objects that refuses duplicates and can look a shifter up by
 * its cell and location dimension. Lookups scan in insertion order and return the first match.
 */
using quavono;
using System;
using System.Collections;

namespace quavono
{
	public class NegativeAtomShifterCollection : CollectionBase
	{
		public void Add(NegativeAtomShifter aNegativeAtomShifter)
		{
			// Contains compares with Equals, so adding the same shifter twice throws instead of
			// storing it again.
			if (this.InnerList.Contains(aNegativeAtomShifter))
			{
				throw new Exception(this.GetType().FullName + String.Format(".Add(): {0} already in collection.", aNegativeAtomShifter));
			}

			this.InnerList.Add(aNegativeAtomShifter);
		}

		public void Remove(NegativeAtomShifter aNegativeAtomShifter)
		{
			if (!this.InnerList.Contains(aNegativeAtomShifter))
			{
				throw new Exception(this.GetType().FullName + String.Format(".Remove(): {0} not in collection.", aNegativeAtomShifter));
			}

			this.InnerList.Remove(aNegativeAtomShifter);
		}

		public NegativeAtomShifter Find(Cell aCell, AtomDimension aDimension) 
		{
			NegativeAtomShifter theNegativeAtomShifter = null;
			int theIndexOf = IndexOf(aCell, aDimension);
			
			if (theIndexOf != -1)
			{
				theNegativeAtomShifter = this[theIndexOf];
			}

			return theNegativeAtomShifter;
		}

		public int IndexOf(NegativeAtomShifter aNegativeAtomShifter)
		{
			return this.InnerList.IndexOf(aNegativeAtomShifter);
		}

		/// <summary>
		/// Linear scan from the front that stops at the first match; returns -1 when nothing
		/// matches, for example on an empty collection.
		/// </summary>
		public int IndexOf(Cell aCell, AtomDimension aDimension)
		{
			int theIndex = -1;
			int theCurrentIndex = 0;
			bool Found = false;

			while (!Found && theCurrentIndex < this.Count)
			{
				NegativeAtomShifter theNegativeAtomShifter = this[theCurrentIndex];
				
				if (theNegativeAtomShifter.Cell == aCell && theNegativeAtomShifter.LocationAtom.Dimension == aDimension)
				{
					Found = true;
					theIndex = theCurrentIndex;
				}
				else
				{
					theCurrentIndex++;
				}
			}

			return theIndex;
		}

		public NegativeAtomShifter this[int aIndex]
		{
			get{ return (NegativeAtomShifter) this.InnerList[aIndex];}
		}

		/// <summary>
		/// Returns null rather than throwing when no shifter matches the cell and dimension.
		/// </summary>
		public NegativeAtomShifter this[Cell aCell, AtomDimension aDimension]
		{
			get{ return Find(aCell, aDimension);}
		}
	}
}
