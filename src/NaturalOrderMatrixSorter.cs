/*
 * Restores original row order by comparing each row's natural-order index.
 */
using System;

namespace quavono
{
	public class NaturalOrderMatrixSorter : MatrixSorter
	{
		protected override int CompareTo(MatrixRow aRow1, MatrixRow aRow2)
		{
			return aRow1.NaturalOrderRowIndex.CompareTo(aRow2.NaturalOrderRowIndex);
		}
	}
}
