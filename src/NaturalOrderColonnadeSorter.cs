/*
 * Orders rows by their NaturalOrderRowIndex values, smallest first.
 */
using System;

namespace quavono
{
	public class NaturalOrderColonnadeSorter : ColonnadeSorter
	{
		protected override int CompareTo(ListBoxRow aRow1, ListBoxRow aRow2)
		{	
			return aRow1.NaturalOrderRowIndex.CompareTo(aRow2.NaturalOrderRowIndex);
		}
	}
}
