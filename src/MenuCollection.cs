/*
 * Holds an ordered list of Menu objects and raises events around each add, insert and removal.
 * Add, Insert and Remove work on InnerList directly and raise the events themselves, so
 * CollectionBase's hooks do not run for them; removals made through CollectionBase, such as
 * RemoveAt, go through the OnRemove overrides, which raise the same two removal events. A menu can
 * be found by reference, by exact runtime type or by its Text.
 */
namespace quavono
{
	using System;
	using System.Collections;
	using System.Reflection;

	public class MenuCollection : CollectionBase {
		#region Fields

		MenuBeforeAddedDelegate		_BeforeAddedDelegate;
		MenuAddedDelegate			_AddedDelegate;
		MenuBeforeInsertedDelegate	_BeforeInsertedDelegate;
		MenuInsertedDelegate		_InsertedDelegate;
		MenuBeforeRemovedDelegate	_BeforeRemovedDelegate;
		MenuAfterRemovedDelegate	_AfterRemovedDelegate;
		#endregion Fields

		#region Methods

		/// <summary>
		/// Covers removals that go through CollectionBase rather than Remove(Menu), so those also
		/// raise BeforeRemoved and AfterRemoved.
		/// </summary>
		protected override void OnRemove(int aIndex, Object aValue)
		{
			TriggerBeforeRemoved((Menu) aValue);
			base.OnRemove(aIndex, aValue);
		}

		protected override void OnRemoveComplete(int aIndex, Object aValue)
		{
			base.OnRemoveComplete(aIndex, aValue);
			TriggerAfterRemoved((Menu) aValue);
		}
		
		/// <summary>
		/// Contains compares with Equals, which for Menu as shown is reference equality, so two
		/// menus with the same Text can both be added.
		/// </summary>
		public void Add(Menu aMenu)
		{
			// Don't allow duplicates
			if (InnerList.Contains(aMenu)) {
				// A Type is a MemberInfo, so Name here is the short type name, for example "Menu".
				throw new Exception(this.GetType().FullName + String.Format(".Add(): {0} {1} already in collection.", ((MemberInfo) aMenu.GetType()).Name, aMenu.Text));
			}

			// BeforeAdded fires before the list changes, so a handler that throws leaves the
			// collection unchanged.
			TriggerBeforeAdded(aMenu);
			InnerList.Add(aMenu);
			TriggerAdded(aMenu);
		}

		/// <summary>
		/// Removing a menu that is not present throws instead of doing nothing, as ArrayList.Remove
		/// would.
		/// </summary>
		public void Remove(Menu aMenu)
		{
			// Check to see if the object already exists.
			if (!InnerList.Contains(aMenu)){
				throw new Exception(this.GetType().FullName + String.Format(".Remove(): {0} {1} not in collection.", ((MemberInfo) aMenu.GetType()).Name, aMenu.Text)); 
			}

			TriggerBeforeRemoved(aMenu);
			InnerList.Remove(aMenu); 
			TriggerAfterRemoved(aMenu);
		}
		
		public void Insert(int aIndex, Menu aMenu)
		{
			// Don't allow duplicates
			if (InnerList.Contains(aMenu)) {
				throw new Exception(this.GetType().FullName + String.Format(".Insert(): {0} {1} already in collection.", ((MemberInfo) aMenu.GetType()).Name, aMenu.Text));
			}

			// BeforeInserted fires before ArrayList checks aIndex, so an out-of-range index throws
			// only after that event has run.
			TriggerBeforeInserted(aIndex, aMenu);
			InnerList.Insert(aIndex, aMenu);
			TriggerInserted(aIndex, aMenu);
		}

		public int IndexOf(Menu aMenu)
		{
			return InnerList.IndexOf(aMenu);
		}
		
		/// <summary>
		/// Matches the exact runtime type only, not subclasses, and returns the first match or -1.
		/// </summary>
		public int IndexOf(System.Type aMenuType)
		{
			int found = -1;
			int index = 0;
			while(found == -1  && index < ((IList)this).Count) {
				Menu menu = (Menu) this[index];
				if (menu.GetType() == aMenuType) {
					found = index;
				}
				else {
					index++;
				}
			}
			return found;
		}
			
		/// <summary>
		/// Compares with ==, which is ordinal and case-sensitive, on the full Text including any
		/// ampersand, so "&amp;File" is found only by "&amp;File", not by "File".
		/// </summary>
		public int IndexOf(string aMenuText)
		{
			int found = -1;
			int index = 0;
			while(found == -1  && index < ((IList)this).Count) {
				Menu menu = (Menu) this[index];
				if (menu.Text == aMenuText) {
					found = index;
				}
				else {
					index++;
				}
			}
			return found;
		}
		
		/// <summary>
		/// Returns null rather than throwing when no menu has that type.
		/// </summary>
		public Menu Find(System.Type aMenuType)
		{
			int index = IndexOf(aMenuType);
			if(index != -1) {
				return this[index];
			}
			else {
				return null;
			}
		}

		public Menu Find(string aMenuText)
		{
			int index = IndexOf(aMenuText);
			if(index != -1) {
				return this[index];
			}
			else {
				return null;
			}
		}
			
		public bool Contains(Menu aMenu)
		{
			return InnerList.Contains(aMenu);
		}

		public bool Contains(System.Type aMenuType)
		{
			return IndexOf(aMenuType) != -1;
		}
		
		public bool Contains(string aMenuText)
		{
			return IndexOf(aMenuText) != -1;
		}
		#endregion methods

		#region Properties

		/// <summary>
		/// Unlike the type and text indexers, an index out of range throws instead of returning
		/// null.
		/// </summary>
		public Menu this[int aIndex] {
			get {return (Menu) InnerList[aIndex];}
		}

		public Menu this[System.Type aMenuType] {
			get {return Find(aMenuType);}
		}
		
		public Menu this[string aMenuText] {
			get {return Find(aMenuText);}
		}
		#endregion Properties
		
		#region Delegate Methods
		
		/// <summary>
		/// Every Trigger method checks for null because the field stays null until something
		/// subscribes.
		/// </summary>
		protected void TriggerBeforeAdded(Menu aMenu) {
			if (_BeforeAddedDelegate != null) {
				_BeforeAddedDelegate(aMenu);
			}
		}

		public event MenuBeforeAddedDelegate BeforeAdded {
			add {_BeforeAddedDelegate = (MenuBeforeAddedDelegate) Delegator.Add(_BeforeAddedDelegate, value);}
			remove {_BeforeAddedDelegate = (MenuBeforeAddedDelegate) Delegator.Remove(_BeforeAddedDelegate, value);}
		}

		protected void TriggerAdded(Menu aMenu) {
			if (_AddedDelegate != null) {
				_AddedDelegate(aMenu);
			}
		}

		public event MenuAddedDelegate Added {
			add {_AddedDelegate = (MenuAddedDelegate) Delegator.Add(_AddedDelegate, value);}
			remove {_AddedDelegate = (MenuAddedDelegate) Delegator.Remove(_AddedDelegate, value);}
		}

		protected void TriggerBeforeInserted(int aIndex, Menu aMenu) {
			if (_BeforeInsertedDelegate != null) {
				_BeforeInsertedDelegate(aIndex, aMenu);
			}
		}

		public event MenuBeforeInsertedDelegate BeforeInserted {
			add {_BeforeInsertedDelegate = (MenuBeforeInsertedDelegate) Delegator.Add(_BeforeInsertedDelegate, value);}
			remove {_BeforeInsertedDelegate = (MenuBeforeInsertedDelegate) Delegator.Remove(_BeforeInsertedDelegate, value);}
		}

		protected void TriggerInserted(int aIndex, Menu aMenu) {
			if (_InsertedDelegate != null) {
				_InsertedDelegate(aIndex, aMenu);
			}
		}

		public event MenuInsertedDelegate Inserted {
			add {_InsertedDelegate = (MenuInsertedDelegate) Delegator.Add(_InsertedDelegate, value);}
			remove {_InsertedDelegate = (MenuInsertedDelegate) Delegator.Remove(_InsertedDelegate, value);}
		}

		protected void TriggerBeforeRemoved(Menu aMenu) {
			if (_BeforeRemovedDelegate != null) {
				_BeforeRemovedDelegate(aMenu);
			}
		}

		public event MenuBeforeRemovedDelegate BeforeRemoved {
			add {_BeforeRemovedDelegate = (MenuBeforeRemovedDelegate) Delegator.Add(_BeforeRemovedDelegate, value);}
			remove {_BeforeRemovedDelegate = (MenuBeforeRemovedDelegate) Delegator.Remove(_BeforeRemovedDelegate, value);}
		}

		protected void TriggerAfterRemoved(Menu aMenu) {
			if (_AfterRemovedDelegate != null) {
				_AfterRemovedDelegate(aMenu);
			}
		}

		public event MenuAfterRemovedDelegate AfterRemoved {
			add {_AfterRemovedDelegate = (MenuAfterRemovedDelegate) Delegator.Add(_AfterRemovedDelegate, value);}
			remove {_AfterRemovedDelegate = (MenuAfterRemovedDelegate) Delegator.Remove(_AfterRemovedDelegate, value);}
		}
		#endregion Delegate Methods
	}
}
