/*
 * Sorts list rows by their data, using the first row's model comparison.
 */
namespace quavono
{
	public class AscendingColonnadeSorter : ColonnadeSorter
	{
		protected override int CompareTo(ListBoxRow aRow1, ListBoxRow aRow2)
		{	
			return aRow1.Model.CompareData(aRow1.Data, aRow2.Data);
		}
	}
}
