/*
 * Connects a list box to the focus ring. The controller joins the ring only while the box is both
 * visible and enabled, becomes the active controller when a row is clicked, and marks the
 * selection's main row as focused while it holds focus. Attach and Detach subscribe and
 * unsubscribe the same five list-box and selection events. Activate turns off the ring's arrow-key
 * navigator and builds a ListBoxNavigator on this controller's keyboard; Deactivate turns the
 * ring's navigator back on and drops the ListBoxNavigator, so it has to follow an Activate.
 */
namespace quavono
{
	public class ListBoxFocusController : FocusController
	{
		private ListBox _ListBox;
		private ListBoxNavigator _ListBoxNavigator;
		public ListBoxFocusController(ListBox aListBox) : base(aListBox)
		{
			_ListBox=aListBox;
		}
		/// <summary>
		/// With rows present and nothing selected, this selects the first row's data. Otherwise it
		/// marks the current main row as focused and scrolls it into view if it is clipped.
		/// </summary>
		private void SelectFirstRow()
		{
			if(_ListBox.Controller.Rows!=null && _ListBox.Controller.Rows.Count>0)
			{
				if(_ListBox.SelectionModel.SelectedData==null)
				{
					_ListBox.SelectionModel.SelectedData=_ListBox.Controller.Rows[0].Data;
				}
				else
				{
					ListBoxRow lListBoxRow=_ListBox.Controller.SelectionModel.MainRow;
					if(Focused) {
						lListBoxRow.Focused=true;
						lListBoxRow.Refresh();
					}
					if(!lListBoxRow.FullyVisible) {
						_ListBox.ScrollUntilRowVisible(lListBoxRow.Data);
					}
				}
			}
		}
		/// <summary>
		/// Acts only on a real change. Re-enabling adds the controller back to the ring only if the
		/// box is also visible.
		/// </summary>
		private void ListBoxEnabledChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
		{
			if(aNewValue!=aOldValue)
			{
				if(!_ListBox.Enabled)
				{
					FocusRing.Remove(this);
				}
				else
				{
					if(_ListBox.Visible && _ListBox.Enabled)
					{
						FocusRing.Add(this);
					}
				}
			}
		}
		/// <summary>
		/// Mirrors the enabled handler: hiding removes the controller, and showing adds it back
		/// only if the box is also enabled.
		/// </summary>
		private void ListBoxVisibleChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
		{
			if(aNewValue!=aOldValue)
			{
				if(!_ListBox.Visible)
				{
					FocusRing.Remove(this);
				}
				else
				{
					if(_ListBox.Visible && _ListBox.Enabled)
					{
						FocusRing.Add(this);
					}
				}
			}
		}
		private void ListBoxRowClickHandler(ListBoxRow aRow)
		{
			FocusRing.ActiveController=this;
		}
		/// <summary>
		/// The focus mark moves from the old row to the new one only while this controller is
		/// focused. A clipped new main row is scrolled into view whether or not the controller has
		/// focus.
		/// </summary>
		private void MainRowChangedHandler(ListBoxRow aNewListBoxRow, ListBoxRow aOldListBoxRow)
		{
			if(Focused)
			{
				if(aOldListBoxRow!=null)
				{
					aOldListBoxRow.Focused=false;
					aOldListBoxRow.Refresh();
				}
				if(aNewListBoxRow!=null)
				{
					aNewListBoxRow.Focused=true;
					aNewListBoxRow.Refresh();
				}
			}
			if(aNewListBoxRow!=null && !aNewListBoxRow.FullyVisible)
			{
				_ListBox.ScrollUntilRowVisible(aNewListBoxRow.Data);
			}
		}
		/// <summary>
		/// A newly set model is auto-selected only when this controller already has focus.
		/// </summary>
		private void ListBoxAfterSetModelHandler()
		{
			if(Focused)
			{
				SelectFirstRow();
			}
		}
		override protected void On()
		{
			_ListBox.Focuser.Focused=true;
			SelectFirstRow();
		}
		/// <summary>
		/// Clears the focus mark on the current main row and repaints it before the list box itself
		/// loses focus.
		/// </summary>
		override protected void Off()
		{
			if(_ListBox.Controller.SelectionModel.MainRow!=null)
			{
				_ListBox.Controller.SelectionModel.MainRow.Focused=false;
				_ListBox.Controller.SelectionModel.MainRow.Refresh();
			}
			_ListBox.Focuser.Focused=false;
		}
		public override void Attach(Form aForm)
		{
			_ListBox.EnabledChanged+=new ControlEnabledChangedDelegate(ListBoxEnabledChangedHandler);
			_ListBox.VisibleChanged+=new ControlVisibleChangedDelegate(ListBoxVisibleChangedHandler);
			_ListBox.AfterSetModel+=new ListBoxAfterSetModelDelegate(ListBoxAfterSetModelHandler);
			_ListBox.RowClick+=new ListBoxRowClickDelegate(ListBoxRowClickHandler);
			_ListBox.Controller.SelectionModel.MainRowChanged+=new ColonnadeMainRowChangedDelegate(MainRowChangedHandler);
		}
		public override void Detach(Form aForm)
		{
			_ListBox.EnabledChanged-=new ControlEnabledChangedDelegate(ListBoxEnabledChangedHandler);
			_ListBox.VisibleChanged-=new ControlVisibleChangedDelegate(ListBoxVisibleChangedHandler);
			_ListBox.AfterSetModel-=new ListBoxAfterSetModelDelegate(ListBoxAfterSetModelHandler);
			_ListBox.RowClick-=new ListBoxRowClickDelegate(ListBoxRowClickHandler);
			_ListBox.Controller.SelectionModel.MainRowChanged-=new ColonnadeMainRowChangedDelegate(MainRowChangedHandler);
		}
		/// <summary>
		/// A new navigator is built on every activation and discarded in Deactivate.
		/// </summary>
		public override void Activate()
		{
			//Disable Classic ArrowKeyNavigator use
			FocusRing.ArrowKeyNavigator.Enabled=false;
			//Enabled New Keyboard Navigator
			_ListBoxNavigator=new ListBoxNavigator(_ListBox, Keyboard);
			_ListBoxNavigator.Enabled=true;
		}
		public override void Deactivate()
		{
			//Enable Classic ArrowKeyNavigator use
			FocusRing.ArrowKeyNavigator.Enabled=true;
			//Disable New Keyboard Navigator
			_ListBoxNavigator.Enabled=false;
			_ListBoxNavigator=null;
		}
	}
}
