/*
 * Typed list of NegativeAtomSizer objects that rejects duplicate adds, finds a sizer by cell,
 * clones shallowly and can reorder itself to match a master list. NegativeAtomSizerSorter ranks
 * each sizer by its position in that master list.
 */
using System;
using System.Collections;

namespace quavono
{
	public class NegativeAtomSizerCollection : CollectionBase
	{
		public void Add(NegativeAtomSizer aNegativeAtomSizer)
		{
			if (this.InnerList.Contains(aNegativeAtomSizer))
			{
				throw new Exception(this.GetType().FullName + String.Format(".Add(): {0} already in collection.", aNegativeAtomSizer));
			}

			this.InnerList.Add(aNegativeAtomSizer);
		}

		/// <summary>
		/// The clone is a new list holding the same sizer objects: changes to a sizer show through
		/// both lists, but adding or removing in one leaves the other alone.
		/// </summary>
		public NegativeAtomSizerCollection Clone()
		{
			NegativeAtomSizerCollection theClone = new NegativeAtomSizerCollection();

			foreach (NegativeAtomSizer theNegativeAtomSizer in this)
			{
				theClone.Add(theNegativeAtomSizer);
			}

			return theClone;
		}
		
		public void Remove(NegativeAtomSizer aNegativeAtomSizer)
		{
			if (!this.InnerList.Contains(aNegativeAtomSizer))
			{
				throw new Exception(this.GetType().FullName + String.Format(".Remove(): {0} not in collection.", aNegativeAtomSizer));
			}

			this.InnerList.Remove(aNegativeAtomSizer);
		}

		/// <summary>
		/// Unlike Add, Insert does not check for duplicates, so the same sizer can end up in the
		/// list twice.
		/// </summary>
		public void Insert(int aIndex, NegativeAtomSizer aNegativeAtomSizer)
		{
			this.InnerList.Insert(aIndex, aNegativeAtomSizer);
		}

		public bool Contains(NegativeAtomSizer aSizer)
		{
			return this.InnerList.Contains(aSizer);
		}

		public int IndexOf(NegativeAtomSizer aSizer)
		{
			return this.InnerList.IndexOf(aSizer);
		}

		/// <summary>
		/// First match wins; returns -1 if no sizer belongs to the cell.
		/// </summary>
		public int IndexOf(Cell aCell)
		{
			int theIndex = -1;
			int theCurrentIndex = 0;
			bool Found = false;

			while (!Found && theCurrentIndex < this.Count)
			{
				NegativeAtomSizer theSizer = this[theCurrentIndex];
				
				if (theSizer.Cell == aCell)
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

		public NegativeAtomSizer Find(Cell aCell)
		{
			int theIndex = IndexOf(aCell);

			if (theIndex != -1)
			{
				return this[theIndex];
			}

			return null;
		}

		/// <summary>
		/// Sizers missing from the master list get index -1 and so sort ahead of all the others.
		/// ArrayList.Sort is not stable, so two such sizers may swap places.
		/// </summary>
		public void Sort(NegativeAtomSizerCollection aMasterList)
		{
			this.InnerList.Sort(new NegativeAtomSizerSorter(aMasterList));
		}

		public NegativeAtomSizer this[int aIndex]
		{
			get{ return (NegativeAtomSizer) this.InnerList[aIndex];}
		}

		public NegativeAtomSizer this[Cell aCell]
		{
			get{ return Find(aCell);}
		}
	}

	public class NegativeAtomSizerSorter : IComparer
	{
		private NegativeAtomSizerCollection _MasterList;

		public NegativeAtomSizerSorter(NegativeAtomSizerCollection aMasterList)
		{
			this._MasterList = aMasterList;
		}

		/// <summary>
		/// Example: with master [A, B, C] and this list [C, A], the indices are 2 and 0, so A sorts
		/// before C.
		/// </summary>
		int IComparer.Compare(Object aSizer1, Object aSizer2)
		{
			NegativeAtomSizer theSizer1 = (NegativeAtomSizer) aSizer1;
			NegativeAtomSizer theSizer2 = (NegativeAtomSizer) aSizer2;

			int theMasterIndexOf1 = this._MasterList.IndexOf(theSizer1);
			int theMasterIndexOf2 = this._MasterList.IndexOf(theSizer2);

			return theMasterIndexOf1.CompareTo(theMasterIndexOf2);
		}
	}
}
