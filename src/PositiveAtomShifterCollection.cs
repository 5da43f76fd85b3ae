/*
 * A typed list of PositiveAtomShifter objects. Add rejects a shifter that is already present and
 * Remove rejects one that is missing, both by throwing. Shifters can also be found by cell
 * together with the dimension of their location atom.
 */
using System;
using System.Collections;

namespace quavono
{
	public class PositiveAtomShifterCollection : CollectionBase
	{
		public void Add(PositiveAtomShifter aPositiveAtomShifter)
		{
			if(InnerList.Contains(aPositiveAtomShifter))
			{
				throw new Exception(this.GetType().FullName + String.Format(".Add(): {0} already in collection.", aPositiveAtomShifter));
			}			
			InnerList.Add(aPositiveAtomShifter);
		}

		public void Remove(PositiveAtomShifter aPositiveAtomShifter)
		{
			if(!InnerList.Contains(aPositiveAtomShifter))
			{
				throw new Exception(this.GetType().FullName + String.Format(".Remove(): {0} not in collection.", aPositiveAtomShifter));
			}			
			InnerList.Remove(aPositiveAtomShifter);
		}

		public PositiveAtomShifter Find(Cell aCell, AtomDimension aDimension)
		{
			PositiveAtomShifter returnObject = null;
			int index = this.IndexOf(aCell, aDimension);
			if(index != -1)
			{
				returnObject = this[index];
			}
			return returnObject;
		}

		public int IndexOf(PositiveAtomShifter aPositiveAtomShifter)
		{
			return InnerList.IndexOf(aPositiveAtomShifter);
		}

		/// <summary>
		/// A linear scan that returns the first shifter matching both the cell and the dimension,
		/// or -1 when none matches.
		/// </summary>
		public int IndexOf(Cell aCell, AtomDimension aDimension)
		{
			int returnVal = -1;
			int index = 0;
			while(returnVal == -1 && index < this.Count)
			{
				PositiveAtomShifter positiveAtomShifter = this[index];
				if(positiveAtomShifter.Cell == aCell && positiveAtomShifter.LocationAtom.Dimension == aDimension)
				{
					returnVal = index;
				}
				else
				{
					index++;
				}
			}
			return returnVal;
		}

		public PositiveAtomShifter this[int aIndex]
		{
			get
			{
				return (PositiveAtomShifter) InnerList[aIndex];
			}
		}

		/// <summary>
		/// Returns null rather than throwing when no shifter matches.
		/// </summary>
		public PositiveAtomShifter this[Cell aCell, AtomDimension aDimension]
		{
			get
			{
				return Find(aCell, aDimension);
			}
		}
	}
}
