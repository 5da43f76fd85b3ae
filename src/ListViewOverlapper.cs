/*
 * Finds the matrix cell controls that overlap a rectangle given in the list view's virtual,
 * scrolled coordinates. The row range comes from dividing by the fixed row height, and the column
 * range from scanning the columns' horizontal extents. GetControls then collects every cell in
 * both ranges, column by column.
 */
using System;

namespace quavono
{

public class ListViewOverlapper : Overlapper
{
	public ListViewOverlapper (ListView aListView)
	{
		_ListView = aListView;
	}

	public override ControlCollection GetControls(Bounds aVirtualBounds)
	{
		ControlCollection tControls = new ControlCollection();

		if (_ListView.Controller.Matrix.Columns != null)
		{
			Matrix       tMatrix       = _ListView.Controller.Matrix;
			IntegerRange tRowRange     = GetVisibleRowRange    (aVirtualBounds);
			IntegerRange tColumnRange  = GetVisibleColumnRange (aVirtualBounds);

			// add cells in client view area
			if ((tRowRange.High >= 0) && (tColumnRange.High >= 0))
			{
				for (int tColumnIndex = tColumnRange.Low; tColumnIndex <= tColumnRange.High; tColumnIndex++)
				{
					for (int tRowIndex = tRowRange.Low; tRowIndex <= tRowRange.High; tRowIndex++)
					{
						tControls.Add (tMatrix[tColumnIndex, tRowIndex]);
					}
				}
			}
		}
		return tControls;
	}

	/// <summary>
	/// Example: with Y=45, Height=60 and RowHeight=20, Low=2 and High=2+3+1=6, where the +1 covers
	/// a partly shown row. High is clamped to the last row. With no rows High becomes -1, and
	/// GetControls then adds nothing.
	/// </summary>
	private IntegerRange GetVisibleRowRange(Bounds aVirtualBounds)
	{
		IntegerRange tRange = new IntegerRange();
		
		int tLowRowIndex  = aVirtualBounds.Y / _ListView.Controller.Matrix.RowHeight;
		int tHighRowIndex = tLowRowIndex + aVirtualBounds.Height / _ListView.Controller.Matrix.RowHeight + 1;

		if (tHighRowIndex >= _ListView.Controller.Matrix.Rows.Count) tHighRowIndex = _ListView.Controller.Matrix.Rows.Count - 1;

		tRange.Low  = tLowRowIndex;
		tRange.High = tHighRowIndex;

		return tRange;
	}

	/// <summary>
	/// Low is the first column whose right edge passes aVirtualBounds.X. The scan stops at the
	/// first column whose right edge passes aVirtualBounds.Right, and that column becomes High.
	/// Example: three columns 100 wide at lefts 0, 100 and 200, with X=150 and Right=250, give
	/// Low=1 and High=2. If no right edge passes Right, High stays at the last column.
	/// </summary>
	private IntegerRange GetVisibleColumnRange(Bounds aVirtualBounds)
	{
		IntegerRange tRange = new IntegerRange();

		MatrixColumnCollection tColumns = _ListView.Controller.Matrix.Columns;
		
		int  tLowColumnIndex  = 0;
		int  tHighColumnIndex = tColumns.Count - 1;
		int  i                = 0;
		bool tLowSet          = false;
		bool tHighSet         = false;
		
		while ((! tHighSet) && (i < tColumns.Count))
		{
			MatrixColumn tColumn = tColumns[i];
			int tRight = tColumn.Left + tColumn.Width;
			if ((! tLowSet) && (tRight > aVirtualBounds.X))
			{
				tLowColumnIndex = i;
				tLowSet = true;
			} 
			if (tRight > aVirtualBounds.Right)
			{
				tHighColumnIndex = i;
				tHighSet = true;
			}
			i++;
		}

		tRange.Low  = tLowColumnIndex;
		tRange.High = tHighColumnIndex;
		
		return tRange;
	}

	private ListView _ListView;
}

}
