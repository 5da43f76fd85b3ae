/*
 * Same comparison as the ascending sorter, with arguments swapped to reverse the order.
 */
namespace quavono
{
	public class DescendingColonnadeSorter : ColonnadeSorter
	{
		protected override int CompareTo(ListBoxRow aRow1, ListBoxRow aRow2)
		{		
			return aRow1.Model.CompareData(aRow2.Data, aRow1.Data);
		}
	}
}
