/*
 * Turns keyboard navigation into selection changes on a list box. Arrow keys move to the next or
 * previous row, and paging keys jump a page or go to the first or last row. Each move assigns the
 * target row's data to the selection model. Positions come from the current main row's Index. The
 * drop-down mode constructor claims the up and down arrows, ignores left and right, and unhooks
 * first-page and last-page handling. Enabled switches both sub-navigators together.
 */
using System;

namespace quavono
{
	public class ListBoxNavigator
	{
		//_ListBox -- back pointer to ListBox
		private ListBox _ListBox;
		//_Enabled
		private bool _Enabled;
		//_TextBoxDropDownMode
		private bool _TextBoxDropDownMode;
		//_ArrowKeyNavigator -- Arrow Key Navigator
		private ArrowKeyNavigator _ArrowKeyNavigator;
		//_PagingKeyNavigator -- Page Up, Page Down Key etc...
		private PagingKeyNavigator _PagingKeyNavigator;
		//_____________________________________________________________________
		public ListBoxNavigator(ListBox aListBox, Keyboard aKeyboard)
		{
			_ListBox=aListBox;
			_ArrowKeyNavigator=new ArrowKeyNavigator(aKeyboard);
			_ArrowKeyNavigator.Next+=new ArrowKeyNavigatorNextDelegate(NextRowHandler);
			_ArrowKeyNavigator.Previous+=new ArrowKeyNavigatorPreviousDelegate(PreviousRowHandler);
			_PagingKeyNavigator=new PagingKeyNavigator(aKeyboard);
			_PagingKeyNavigator.NextPage+=new PagingKeyNavigatorDelegate(NextPageHandler);
			_PagingKeyNavigator.PreviousPage+=new PagingKeyNavigatorDelegate(PreviousPageHandler);
			_PagingKeyNavigator.FirstPage+=new PagingKeyNavigatorDelegate(FirstPageHandler);
			_PagingKeyNavigator.LastPage+=new PagingKeyNavigatorDelegate(LastPageHandler);
		}
		//_____________________________________________________________________
		public ListBoxNavigator(ListBox aListBox, Keyboard aKeyboard, bool aTextBoxDropDownMode) : this(aListBox, aKeyboard)
		{
			// Runs after the two-argument constructor has wired every handler, so drop-down mode
			// removes first-page and last-page handling afterwards instead of never adding it.
			_TextBoxDropDownMode=aTextBoxDropDownMode;
			if(_TextBoxDropDownMode)
			{
				_ArrowKeyNavigator.HandleUpArrowKey=true;
				_ArrowKeyNavigator.HandleDownArrowKey=true;
				_ArrowKeyNavigator.IgnoreLeftArrowKey=true;
				_ArrowKeyNavigator.IgnoreRightArrowKey=true;
				_PagingKeyNavigator.FirstPage-=new PagingKeyNavigatorDelegate(FirstPageHandler);
				_PagingKeyNavigator.LastPage-=new PagingKeyNavigatorDelegate(LastPageHandler);
			}
		}
		//_____________________________________________________________________
		private void PreviousRowHandler()
		{
			Previous();
		}
		//_____________________________________________________________________
		private void NextRowHandler()
		{
			Next();
		}
		//_____________________________________________________________________
		private void PreviousPageHandler()
		{
			// With no main row, the move starts from index 0. Rows per page is the viewport height
			// divided by RowHeight, and the step is one less than that. For example, height 200
			// and RowHeight 20 give 10 rows, so from index 15 the target is 15-10+1=6, and from
			// index 3 the result is clamped to 0.
			if(_ListBox.Controller.Rows.Count>0)
			{
				int lRowIndex=0;
				if(_ListBox.Controller.SelectionModel.MainRow!=null)
				{
					lRowIndex=_ListBox.Controller.SelectionModel.MainRow.Index;
				}
				int lRowsPerPage=_ListBox.ScrollBox.Pan.Bounds.Height/_ListBox.RowHeight;
				lRowIndex=lRowIndex-lRowsPerPage+1;
				if(lRowIndex<0)
				{
					lRowIndex=0;
				}
				if(lRowIndex>_ListBox.Controller.Rows.Count-1)
				{
					lRowIndex=_ListBox.Controller.Rows.Count-1;
				}
				ListBoxRow lListBoxRow=_ListBox.Controller.Rows[lRowIndex];
				_ListBox.SelectionModel.SelectedData=lListBoxRow.Data;
			}
		}
		//_____________________________________________________________________
		private void NextPageHandler()
		{
			// With no main row, the move starts from index 0. For example, from index 3 with 10
			// rows per page the target is 3+10-1=12, clamped to the last index when the list is
			// shorter.
			if(_ListBox.Controller.Rows.Count>0)
			{
				int lRowIndex=0;
				if(_ListBox.Controller.SelectionModel.MainRow!=null)
				{
					lRowIndex=_ListBox.Controller.SelectionModel.MainRow.Index;
				}
				int lRowsPerPage=_ListBox.ScrollBox.Pan.Bounds.Height/_ListBox.RowHeight;
				lRowIndex=lRowIndex+lRowsPerPage-1;
				if(lRowIndex<0)
				{
					lRowIndex=0;
				}
				if(lRowIndex>_ListBox.Controller.Rows.Count-1)
				{
					lRowIndex=_ListBox.Controller.Rows.Count-1;
				}
				ListBoxRow lListBoxRow=_ListBox.Controller.Rows[lRowIndex];
				_ListBox.SelectionModel.SelectedData=lListBoxRow.Data;
			}
		}
		//_____________________________________________________________________
		private void FirstPageHandler()
		{
			// Selects the first row whenever at least one row exists, whatever the current
			// selection.
			if(_ListBox.Controller.Rows.Count>0)
			{
				ListBoxRow lListBoxRow=_ListBox.Controller.Rows[0];
				_ListBox.SelectionModel.SelectedData=lListBoxRow.Data;
			}
		}
		//_____________________________________________________________________
		private void LastPageHandler()
		{
			// Selects the last row whenever at least one row exists.
			if(_ListBox.Controller.Rows.Count>0)
			{
				ListBoxRow lListBoxRow=_ListBox.Controller.Rows[_ListBox.Controller.Rows.Count-1];
				_ListBox.SelectionModel.SelectedData=lListBoxRow.Data;
			}
		}
		//_____________________________________________________________________
		public void Next()
		{
			// The index starts at -1 when there is no main row, so Next selects row 0. At the last
			// row the index reaches Count and the selection stays unchanged.
			int lRowIndex=-1;
			if(_ListBox.Controller.SelectionModel.MainRow!=null)
			{
				lRowIndex=_ListBox.Controller.SelectionModel.MainRow.Index;
			}
			lRowIndex++;
			ListBoxRow lListBoxRow=null;
			if(lRowIndex<_ListBox.Controller.Rows.Count)
			{
				lListBoxRow=_ListBox.Controller.Rows[lRowIndex];
			}
			if(lListBoxRow!=null)
			{
				_ListBox.SelectionModel.SelectedData=lListBoxRow.Data;
			}
		}
		//_____________________________________________________________________
		public void Previous()
		{
			// With no main row, or at row 0, the index becomes negative and the selection stays
			// unchanged.
			int lRowIndex=-1;
			if(_ListBox.Controller.SelectionModel.MainRow!=null)
			{
				lRowIndex=_ListBox.Controller.SelectionModel.MainRow.Index;
			}
			lRowIndex--;
			ListBoxRow lListBoxRow=null;
			if(lRowIndex>=0)
			{
				lListBoxRow=_ListBox.Controller.Rows[lRowIndex];
			}
			if(lListBoxRow!=null)
			{
				_ListBox.SelectionModel.SelectedData=lListBoxRow.Data;
			}
		}
		//_____________________________________________________________________
		public bool Enabled
		{ get
			{
				return _Enabled;
			}
			set
			{
				// Always applies the value to both sub-navigators, even when it has not changed.
				_Enabled=value;
				_ArrowKeyNavigator.Enabled=value;
				_PagingKeyNavigator.Enabled=value;
			}
		}
		//_____________________________________________________________________
		public bool TextBoxDropDownMode	
		{ get
			{
				// Fixed at construction; there is no setter.
				return _TextBoxDropDownMode;
			}
		}
	}
}
