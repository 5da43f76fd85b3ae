/*
 * Repaints a list view's scroll pan, both on a full refresh and while scrolling. RefreshPan
 * collects the cells visible at the current scroll position and paints them clipped to the pan.
 * Each Scroll override repaints only the strip that a scroll of aDelta pixels exposes. It asks a
 * ListViewOverlapper for the cells under that strip in virtual coordinates and hands them, with a
 * matching clip rectangle in form coordinates, to the scroll blaster. ScrollLeft and ScrollUp
 * negate aDelta to get a width or height, so they expect a negative delta.
 */
using System;
using System.Drawing;

namespace quavono
{

public class ListViewScrollRefresher : ScrollRefresher
{
	public ListViewScrollRefresher (ListView aListView, ScrollBox aScrollBox) : base (aScrollBox)
	{
		_Overlapper = new ListViewOverlapper (aListView);
	}

	/// <summary>
	/// With the vertical scroll bar hidden, all rows count as visible. Otherwise the range comes
	/// from the scroll position and the list view's own height, with +1 for a partly shown row, and
	/// is clamped to the last row.
	/// </summary>
	private IntegerRange GetVisibleRowRange (ListView aListView)
	{
		IntegerRange tRange = new IntegerRange();
	
		int  tLowRowIndex  = 0;
		int  tHighRowIndex = aListView.Controller.Matrix.Rows.Count - 1;

		if (aListView.Controller.ScrollBox.VerticalScrollBar.Visible)
		{
			tLowRowIndex  = aListView.Controller.ScrollBox.VirtualScrollPosition.Y / aListView.Controller.Matrix.RowHeight;
			tHighRowIndex = tLowRowIndex + aListView.Bounds.Height / aListView.Controller.Matrix.RowHeight + 1;

			if (tHighRowIndex >= aListView.Controller.Matrix.Rows.Count) tHighRowIndex = aListView.Controller.Matrix.Rows.Count - 1;
		}

		tRange.Low  = tLowRowIndex;
		tRange.High = tHighRowIndex;

		return tRange;
	}

	/// <summary>
	/// -1 marks an index not yet found. High is the first column whose right edge, measured from
	/// the scroll X, passes the pan's width. If the horizontal bar is hidden or no match is found,
	/// the range falls back to the first or last column.
	/// </summary>
	private IntegerRange GetVisibleColumnRange (ListView aListView)
	{
		IntegerRange tRange = new IntegerRange();

		int  tLowColumnIndex  = -1;
		int  tHighColumnIndex = -1;
	
		if (aListView.Controller.ScrollBox.HorizontalScrollBar.Visible)
		{
			for (int i = 0; i < aListView.Controller.Matrix.Columns.Count; i++)
			{
				MatrixColumn tColumn = aListView.Controller.Matrix.Columns[i];
				int tRight = tColumn.Left + tColumn.Width;
				if (tLowColumnIndex == -1)
				{
					if (tRight > (aListView.Controller.ScrollBox.VirtualScrollPosition.X))  tLowColumnIndex = i;
				} 
				if (tHighColumnIndex == -1)
				{ 
					if ((tRight - aListView.Controller.ScrollBox.VirtualScrollPosition.X) > (aListView.Controller.ScrollBox.Pan.Bounds.Width))
					tHighColumnIndex = i;
				}
			}
		}
		if (tLowColumnIndex == -1)  tLowColumnIndex  = 0;
		if (tHighColumnIndex == -1) tHighColumnIndex = (aListView.Controller.Matrix.Columns.Count - 1);
		
		tRange.Low = tLowColumnIndex;
		tRange.High = tHighColumnIndex;

		return tRange;
	}
	
	/// <summary>
	/// Paints only when enabled, placed on a form and parented by a ListView. With zero rows the
	/// row range is 0 to -1, so no cells are collected and Paint is skipped.
	/// </summary>
	protected override void RefreshPan()
	{
		if (Enabled)
		{
			if ((ScrollBox.Form != null) && (ScrollBox.Parent is ListView))
			{
				ListView aListView = (ListView)ScrollBox.Parent;
				if (aListView.Controller.Matrix.Columns != null)
				{
					Matrix       tMatrix      = aListView.Controller.Matrix;
					IntegerRange tRowRange    = GetVisibleRowRange    (aListView);
					IntegerRange tColumnRange = GetVisibleColumnRange (aListView);
		
					ControlCollection tControls = new ControlCollection();
					
					for (int tColumnIndex = tColumnRange.Low; tColumnIndex <= tColumnRange.High; tColumnIndex++)
					{
						for (int tRowIndex = tRowRange.Low; tRowIndex <= tRowRange.High; tRowIndex++)
						{
							tControls.Add (tMatrix[tColumnIndex, tRowIndex]);
						}
					}
					
					if (tControls.Count > 0)
					{
						Rectangle tClipRectangle = ScrollBox.Pan.CalculatedBounds.FormScrolledClipped.AsRectangle;
					
						ScrollBox.PaintDeck.ScrollBlaster.Paint (tClipRectangle, ScrollBox.Pan, tControls);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Example: with a pan width of 300 and a delta of 20, the clip strip starts 280 pixels into
	/// the pan and is 20 wide. The virtual bounds cover the same strip, starting at the scroll X
	/// plus 280.
	/// </summary>
	protected override void ScrollRight (int aDelta)
	{
		Rectangle tClipRectangle = ScrollBox.Pan.CalculatedBounds.FormScrolledClipped.AsRectangle;
		tClipRectangle.X      += ScrollBox.Pan.Bounds.Width - aDelta;
		tClipRectangle.Width  =  aDelta;

		Bounds tVaBounds = new Bounds();
		tVaBounds.X = ScrollBox.Pan.ScrollPosition.X;
		tVaBounds.Y = ScrollBox.Pan.ScrollPosition.Y;
		tVaBounds.Height = ScrollBox.Pan.Bounds.Height;
		tVaBounds.Width = ScrollBox.Pan.Bounds.Width;

		tVaBounds.X += ScrollBox.Pan.Bounds.Width - aDelta;
		tVaBounds.Width = aDelta;
		
		ControlCollection tControls = _Overlapper.GetControls (tVaBounds);
		
		ScrollBox.Pan.Form.PaintDeck.ScrollBlaster.Paint (tClipRectangle, ScrollBox.Pan, tControls);
	}

	/// <summary>
	/// The strip exposed on the left begins at the pan's own start, so only the width changes. A
	/// delta of -20 gives a strip 20 wide.
	/// </summary>
	protected override void ScrollLeft (int aDelta)
	{
		Rectangle tClipRectangle = ScrollBox.Pan.CalculatedBounds.FormScrolledClipped.AsRectangle;
		tClipRectangle.Width =  - aDelta;

		Bounds tVaBounds = new Bounds();
		tVaBounds.X = ScrollBox.Pan.ScrollPosition.X;
		tVaBounds.Y = ScrollBox.Pan.ScrollPosition.Y;
		tVaBounds.Width = - aDelta;
		tVaBounds.Height = ScrollBox.Pan.Bounds.Height;
		
		ControlCollection tControls = _Overlapper.GetControls (tVaBounds);
		
		ScrollBox.Pan.Form.PaintDeck.ScrollBlaster.Paint (tClipRectangle, ScrollBox.Pan, tControls);
	}
	
	/// <summary>
	/// The vertical twin of ScrollRight. The exposed strip is the bottom aDelta pixels, in both
	/// clip and virtual coordinates.
	/// </summary>
	protected override void ScrollDown (int aDelta)
	{
		Rectangle tClipRectangle = ScrollBox.Pan.CalculatedBounds.FormScrolledClipped.AsRectangle;
		tClipRectangle.Y      += ScrollBox.Pan.Bounds.Height - aDelta;
		tClipRectangle.Height =  aDelta;
		
		Bounds tVaBounds = new Bounds();
		tVaBounds.X = ScrollBox.Pan.ScrollPosition.X;
		tVaBounds.Y = ScrollBox.Pan.ScrollPosition.Y;
		tVaBounds.Height = ScrollBox.Pan.Bounds.Height;
		tVaBounds.Width = ScrollBox.Pan.Bounds.Width;
		tVaBounds.Y += ScrollBox.Pan.Bounds.Height - aDelta;
		tVaBounds.Height = aDelta;
		
		ControlCollection tControls = _Overlapper.GetControls (tVaBounds);
		
		ScrollBox.Pan.Form.PaintDeck.ScrollBlaster.Paint (tClipRectangle, ScrollBox.Pan, tControls);
	}
	
	/// <summary>
	/// The vertical twin of ScrollLeft. The strip is at the top, with height equal to -aDelta.
	/// </summary>
	protected override void ScrollUp (int aDelta)
	{

		Rectangle tClipRectangle = ScrollBox.Pan.CalculatedBounds.FormScrolledClipped.AsRectangle;
		tClipRectangle.Height = - aDelta;

		Bounds tVaBounds = new Bounds();
		tVaBounds.X = ScrollBox.Pan.ScrollPosition.X;
		tVaBounds.Y = ScrollBox.Pan.ScrollPosition.Y;
		tVaBounds.Height = - aDelta;
		tVaBounds.Width = ScrollBox.Pan.Bounds.Width;
		
		ControlCollection tControls = _Overlapper.GetControls (tVaBounds);
		
		ScrollBox.Pan.Form.PaintDeck.ScrollBlaster.Paint (tClipRectangle, ScrollBox.Pan, tControls);
	}

	/// <summary>
	/// Used only by the Scroll methods; RefreshPan works out its ranges itself.
	/// </summary>
	private ListViewOverlapper _Overlapper;
}

}
