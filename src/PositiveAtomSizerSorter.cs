/*
 * Compares sizers by their positions in a master list, so sorting puts them back in the master
 * list's order.
 */
using System;
using System.Collections;

namespace quavono
{
	public class PositiveAtomSizerSorter : IComparer
	{
		private PositiveAtomSizerCollection _MasterList;

		public PositiveAtomSizerSorter(PositiveAtomSizerCollection aMasterList)
		{
			_MasterList = aMasterList;
		}

		#region IComparer Members

		int IComparer.Compare(object aSizer1, object aSizer2)
		{
			// Casts without checking, so a non-sizer argument throws InvalidCastException.
			PositiveAtomSizer sizer1 = (PositiveAtomSizer) aSizer1;
			PositiveAtomSizer sizer2 = (PositiveAtomSizer) aSizer2;
			int index1 = _MasterList.IndexOf(sizer1);
			int index2 = _MasterList.IndexOf(sizer2);
			return index1.CompareTo(index2);
		}

		#endregion
	}
}
