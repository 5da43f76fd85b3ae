/*
 * Finds the list-box rows that intersect a rectangle given in virtual coordinates. It maps y
 * positions to row indexes as if every row had the same RowHeight and rows were stacked from y=0
 * in Controller.Rows order.
 */
using System;

namespace quavono
{
	abstract public class Overlapper
	{
		abstract public ControlCollection GetControls(Bounds aVirtualBounds);
	}
	
	public class ListBoxOverlapper : Overlapper
	{
		private ListBox _ListBox;
		public ListBoxOverlapper(ListBox aListBox)
		{
			_ListBox=aListBox;
		}
		public override ControlCollection GetControls(Bounds aVirtualBounds)
		{
			IntegerRange lVisibleRowRange=GetVisibleRowRange(aVirtualBounds);
			ControlCollection lControlCollection=new ControlCollection();
			for(int i=lVisibleRowRange.Low;i<=lVisibleRowRange.High;i++)
			{
				// Adds rows in index order from the low end of the range to the high end
				// inclusive.
				lControlCollection.Add(_ListBox.Controller.Rows[i]);
			}
			return lControlCollection;
		}
		private IntegerRange GetVisibleRowRange(Bounds aVirtualBounds)
		{
			IntegerRange lVisibleRowRange=new IntegerRange();
			int lFirstRow=aVirtualBounds.Y/_ListBox.RowHeight;
			// Takes one extra row to cover a partly shown row at the bottom. For example, Y=45,
			// Height=100 and RowHeight=20 give rows 2 through 2+5+1=8, with 8 lowered to Count-1
			// when the list is shorter.
			int lLastRow=lFirstRow+aVirtualBounds.Height/_ListBox.RowHeight+1;
			if(lLastRow>=_ListBox.Controller.Rows.Count)
			{
				lLastRow=_ListBox.Controller.Rows.Count-1;
			}
			lVisibleRowRange.Low=lFirstRow;
			lVisibleRowRange.High=lLastRow;
			return lVisibleRowRange;
		}
	}
}
