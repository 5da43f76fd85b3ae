/*
 * A shared hub of model events, added, inserted, removed and selected, that any holder can raise
 * through its public Trigger methods. MenuItem receives one instance through
 * ISetMenuItemModelChangedEvents, passes it to its child Menu, and raises BeforeSelected and
 * Selected on it in SelectItem. Each event keeps one delegate, built and shrunk through Delegator,
 * and every Trigger method does nothing while no handler is attached.
 */
namespace quavono
{
	public class MenuItemModelChangedEvents
	{
		private MenuItemAddedDelegate _AddedDelegate;
		private MenuItemInsertedDelegate _InsertedDelegate;
		private MenuItemBeforeRemovedDelegate _BeforeRemovedDelegate;
		private MenuItemAfterRemovedDelegate _AfterRemovedDelegate;
		/// <summary>
		/// BeforeSelected uses the same delegate type as Selected.
		/// </summary>
		private MenuItemSelectedDelegate _BeforeSelectedDelegate;
		private MenuItemSelectedDelegate _SelectedDelegate;
		public MenuItemModelChangedEvents()
		{
		}
		public void TriggerAdded(MenuItem aMenuItem)
		{
			if (_AddedDelegate != null)
			{
				_AddedDelegate(aMenuItem);
			}
		}
		public void TriggerInserted(int aIndex, MenuItem aMenuItem)
		{
			if (_InsertedDelegate != null)
			{
				_InsertedDelegate(aIndex, aMenuItem);
			}
		}
		public void TriggerBeforeRemoved(MenuItem aMenuItem)
		{
			if (_BeforeRemovedDelegate != null)
			{
				_BeforeRemovedDelegate(aMenuItem);
			}
		}
		public void TriggerAfterRemoved(MenuItem aMenuItem)
		{
			if (_AfterRemovedDelegate != null)
			{
				_AfterRemovedDelegate(aMenuItem);
			}
		}
		/// <summary>
		/// MenuItem.SelectItem raises this before the item's Select hook runs, and raises Selected
		/// last.
		/// </summary>
		public void TriggerBeforeSelected(MenuItem aMenuItem)
		{
			if (_BeforeSelectedDelegate != null)
			{
				_BeforeSelectedDelegate(aMenuItem);
			}
		}
		public void TriggerSelected(MenuItem aMenuItem)
		{
			if (_SelectedDelegate != null)
			{
				_SelectedDelegate(aMenuItem);
			}
		}
		public event MenuItemAddedDelegate Added
		{
			add
			{
				_AddedDelegate = (MenuItemAddedDelegate)Delegator.Add(_AddedDelegate, value);
			}
			remove
			{
				_AddedDelegate = (MenuItemAddedDelegate)Delegator.Remove(_AddedDelegate, value);
			}
		}
		public event MenuItemInsertedDelegate Inserted
		{
			add
			{
				_InsertedDelegate = (MenuItemInsertedDelegate)Delegator.Add(_InsertedDelegate, value);
			}
			remove
			{
				_InsertedDelegate = (MenuItemInsertedDelegate)Delegator.Remove(_InsertedDelegate, value);
			}
		}
		public event MenuItemBeforeRemovedDelegate BeforeRemoved
		{
			add
			{
				_BeforeRemovedDelegate = (MenuItemBeforeRemovedDelegate)Delegator.Add(_BeforeRemovedDelegate, value);
			}
			remove
			{
				_BeforeRemovedDelegate = (MenuItemBeforeRemovedDelegate)Delegator.Remove(_BeforeRemovedDelegate, value);
			}
		}
		public event MenuItemAfterRemovedDelegate AfterRemoved
		{
			add
			{
				_AfterRemovedDelegate = (MenuItemAfterRemovedDelegate)Delegator.Add(_AfterRemovedDelegate, value);
			}
			remove
			{
				_AfterRemovedDelegate = (MenuItemAfterRemovedDelegate)Delegator.Remove(_AfterRemovedDelegate, value);
			}
		}
		public event MenuItemSelectedDelegate BeforeSelected
		{
			add
			{
				_BeforeSelectedDelegate = (MenuItemSelectedDelegate)Delegator.Add(_BeforeSelectedDelegate, value);
			}
			remove
			{
				_BeforeSelectedDelegate = (MenuItemSelectedDelegate)Delegator.Remove(_BeforeSelectedDelegate, value);
			}
		}
		public event MenuItemSelectedDelegate Selected
		{
			add
			{
				_SelectedDelegate = (MenuItemSelectedDelegate)Delegator.Add(_SelectedDelegate, value);
			}
			remove
			{
				_SelectedDelegate = (MenuItemSelectedDelegate)Delegator.Remove(_SelectedDelegate, value);
			}
		}
	}
}
