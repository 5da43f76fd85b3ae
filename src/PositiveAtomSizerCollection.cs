/*
 * Typed list of PositiveAtomSizer objects that rejects duplicate adds, finds a sizer by its cell
 * and clones shallowly.
 */
using System;

namespace quavono
{
	public class PositiveAtomSizerCollection : System.Collections.CollectionBase
	{
		public void Add(PositiveAtomSizer aPositiveAtomSizer)
		{
			if (this.InnerList.Contains(aPositiveAtomSizer))
			{
				throw new Exception(this.GetType().FullName + String.Format(".Add(): {0} already in collection.", aPositiveAtomSizer));
			}

			this.InnerList.Add(aPositiveAtomSizer);
		}

		/// <summary>
		/// Shallow: the copy is a separate list that holds the same sizer objects.
		/// </summary>
		public PositiveAtomSizerCollection Clone()
		{
			PositiveAtomSizerCollection theClone = new PositiveAtomSizerCollection();

			foreach (PositiveAtomSizer thePositiveAtomSizer in this)
			{
				theClone.Add(thePositiveAtomSizer);
			}

			return theClone;
		}
		
		public void Remove(PositiveAtomSizer aPositiveAtomSizer)
		{
			if (!this.InnerList.Contains(aPositiveAtomSizer))
			{
				throw new Exception(this.GetType().FullName + String.Format(".Remove(): {0} not in collection.", aPositiveAtomSizer));
			}

			this.InnerList.Remove(aPositiveAtomSizer);
		}

		/// <summary>
		/// Insert skips the duplicate check that Add performs.
		/// </summary>
		public void Insert(int aIndex, PositiveAtomSizer aPositiveAtomSizer)
		{
			this.InnerList.Insert(aIndex, aPositiveAtomSizer);
		}


		public bool Contains(PositiveAtomSizer aSizer)
		{
			return this.InnerList.Contains(aSizer);
		}

		public int IndexOf(PositiveAtomSizer aSizer)
		{
			return this.InnerList.IndexOf(aSizer);
		}

		/// <summary>
		/// Scans from the front and stops at the first sizer whose Cell is the given cell; returns
		/// -1 when there is none.
		/// </summary>
		public int IndexOf(Cell aCell)
		{
			int theIndex = -1;
			int theCurrentIndex = 0;
			bool Found = false;

			while (!Found && theCurrentIndex < this.Count)
			{
				PositiveAtomSizer theSizer = this[theCurrentIndex];
				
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

		/// <summary>
		/// Returns null, not an exception, when no sizer matches.
		/// </summary>
		public PositiveAtomSizer Find(Cell aCell)
		{
			int theIndex = IndexOf(aCell);

			if (theIndex != -1)
			{
				return this[theIndex];
			}

			return null;
		}

		/// <summary>
		/// The order comes from a PositiveAtomSizerSorter built around the master list, so the
		/// master list's order drives the result.
		/// </summary>
		public void Sort(PositiveAtomSizerCollection aMasterList)
		{
			this.InnerList.Sort(new PositiveAtomSizerSorter(aMasterList));
		}

		public PositiveAtomSizer this[int aIndex]
		{
			get{ return (PositiveAtomSizer) this.InnerList[aIndex];}
		}

		public PositiveAtomSizer this[Cell aCell]
		{
			get{ return Find(aCell);}
		}
	}
}
