/*
 * Parses menu accelerator keys out of display text, keeps them in a collection that matches
 * entries by key value, and tracks which accelerators are currently live for a set of menus and
 * menu items. AcceleratorPool subscribes to each registered menu's or item's accelerator, enabled
 * and visible change events. It keeps an accelerator in its collection only while its owner is
 * both enabled and visible. It raises Added or Removed whenever that collection changes. Because
 * the collection matches by key value, two live owners with the same key cause an exception
 * instead of silently sharing the key.
 */
using System;
using System.Collections;
using System.Text;

namespace quavono
{
    /// <summary>
    /// Keeps only the converted key value; the text before the ampersand is not stored.
    /// </summary>
    public class Accelerator {
        KeyValue _KeyValue;


        public Accelerator(string aText) {
            // Only the first ampersand counts, so in "A&B&C" the key is taken from "B".
            int kIndex = aText.IndexOf("&");

            // Rejects text with no ampersand and text whose ampersand is the last character, since
            // no key character would follow it.
            if (kIndex == -1 || kIndex >= aText.Length - 1)
            {
                throw new System.Exception (GetType ().FullName + string.Format (
                    ".Accelerator(aText): {0} does not contain an &", aText));
            }

            string kMenuCommandText = aText.Substring (0, kIndex);
            // The key is the single character after the ampersand: "Save &As" gives kIndex 5 and
            // key text "A".
            string kKeyText = aText[kIndex + 1].ToString();

            _KeyValue = KeyValueConverter.Convert (kKeyText);
        }

        public KeyValue KeyValue
        {
            get { return _KeyValue; }
        }
    }

	/// <summary>
	/// Typed list of accelerators in which identity is the KeyValue, so two different Accelerator
	/// objects with the same key are treated as the same entry.
	/// </summary>
	public class AcceleratorCollection : System.Collections.CollectionBase
	{
		public void Add(Accelerator aAccelerator)
		{
			// Since Contains compares key values, adding a second accelerator for a key already
			// present throws rather than storing a duplicate.
			if (Contains(aAccelerator))
			{
				throw new System.Exception(GetType().FullName + string.Format(".Add(): {0} already in collection.", aAccelerator.GetType().Name));
			}

			InnerList.Add(aAccelerator);
		}

		public void Remove(Accelerator aAccelerator)
		{
			// Presence is checked by key value, and then the given object is passed to the inner
			// list's Remove.
			if (!Contains(aAccelerator))
			{
				throw new System.Exception(GetType().FullName + string.Format(".Remove(): {0} not in collection.", aAccelerator.GetType().Name));
			}

			InnerList.Remove(aAccelerator);
		}

		public bool Contains(Accelerator aAccelerator)
		{
			return(IndexOf(aAccelerator) != -1);
		}

		/// <summary>
		/// Linear scan that stops at the first entry whose KeyValue equals the argument's; returns
		/// -1 for an empty collection or when no key matches.
		/// </summary>
		public int IndexOf(Accelerator aAccelerator)
		{
			int	kIndex	= -1;
			int	kCount	= 0;

			while (kIndex == -1 && kCount < Count)
			{
				Accelerator	kAccelerator	= this[kCount];

				// Compares key values with ==, not the Accelerator references.
				if (kAccelerator.KeyValue == aAccelerator.KeyValue)
				{
					kIndex	= kCount;
				}
				else
				{
					kCount++;
				}
			}

			return(kIndex);
		}

		public Accelerator this[
			int aIndex
		]
		{
			get
			{
				return((Accelerator) InnerList[aIndex]);
			}
		}
	}

	/// <summary>
	/// Registry of the accelerators that are active right now, meaning their menu or menu item is
	/// both enabled and visible; subscribers learn of changes through Added and Removed.
	/// </summary>
	public class AcceleratorPool
	{
		/// <summary>
		/// Every live accelerator from both menus and menu items, so a key clash between a menu and
		/// an item is detected too.
		/// </summary>
		AcceleratorCollection	_Accelerators;

		/// <summary>
		/// The menu items and menus whose accelerators are currently in _Accelerators.
		/// </summary>
		MenuItemCollection	_AcceleratorMenuItems;
		MenuCollection		_AcceleratorMenus;

		public AcceleratorPool()
		{
			_Accelerators			= new AcceleratorCollection();
			_AcceleratorMenuItems	= new MenuItemCollection();
			_AcceleratorMenus		= new MenuCollection();
		}

		/// <summary>
		/// Only acts while the item is active; an inactive item's accelerator is registered later
		/// by MenuItemActiveChanged. The old key is removed before the new one is added so that
		/// swapping between accelerators with the same key value does not throw as a duplicate.
		/// </summary>
		void MenuItemAcceleratorChangedHandler(MenuItem aMenuItem, Accelerator aNewAccelerator, Accelerator aOldAccelerator)
		{
			if (aMenuItem.Enabled && aMenuItem.Visible)
			{
				if (aOldAccelerator != null)
				{
					_AcceleratorMenuItems.Remove(aMenuItem);
					_Accelerators.Remove(aOldAccelerator);
					TriggerRemoved(aOldAccelerator);
				}

				if (aNewAccelerator != null)
				{
					_AcceleratorMenuItems.Add(aMenuItem);
					_Accelerators.Add(aNewAccelerator);
					TriggerAdded(aNewAccelerator);
				}
			}
		}

		void MenuItemEnabledChangedHandler(MenuItem aMenuItem, bool aNewValue, bool aOldValue)
		{
			// Ignores notifications that report no actual change, so the accelerator is not added
			// or removed twice.
			if (aNewValue != aOldValue)
			{
				MenuItemActiveChanged(aMenuItem);
			}
		}

		void MenuItemVisibleChangedHandler(MenuItem aMenuItem, bool aNewValue, bool aOldValue)
		{
			if (aNewValue != aOldValue)
			{
				MenuItemActiveChanged(aMenuItem);
			}
		}

		/// <summary>
		/// Recomputes registration after Enabled or Visible flips: an item that is now both enabled
		/// and visible is added, and any other state removes it.
		/// </summary>
		void MenuItemActiveChanged(MenuItem aMenuItem)
		{
			if (aMenuItem.Accelerator != null)
			{
				if (aMenuItem.Enabled && aMenuItem.Visible)
				{
					// Checks for a clash first so the error names the item, its text and the key
					// instead of the collection's generic message.
					if (_Accelerators.Contains(aMenuItem.Accelerator))
					{
						throw new System.Exception(GetType().FullName + string.Format(".MenuItemActiveChanged(): {0} {1} has duplicate accelerator {2}.", aMenuItem.GetType().Name, aMenuItem.Text, aMenuItem.Accelerator.KeyValue));
					}

					_AcceleratorMenuItems.Add(aMenuItem);
					_Accelerators.Add(aMenuItem.Accelerator);
					TriggerAdded(aMenuItem.Accelerator);
				}
				else
				{
					_AcceleratorMenuItems.Remove(aMenuItem);
					_Accelerators.Remove(aMenuItem.Accelerator);
					TriggerRemoved(aMenuItem.Accelerator);
				}
			}
		}

		/// <summary>
		/// Same rules as the menu item handler, applied to whole menus and tracked in
		/// _AcceleratorMenus.
		/// </summary>
		void MenuAcceleratorChangedHandler(Menu aMenu, Accelerator aNewAccelerator, Accelerator aOldAccelerator)
		{
			if (aMenu.Enabled && aMenu.Visible)
			{
				if (aOldAccelerator != null)
				{
					_AcceleratorMenus.Remove(aMenu);
					_Accelerators.Remove(aOldAccelerator);
					TriggerRemoved(aOldAccelerator);
				}
	
				if (aNewAccelerator != null)
				{
					_AcceleratorMenus.Add(aMenu);
					_Accelerators.Add(aNewAccelerator);
					TriggerAdded(aMenu.Accelerator);
				}
			}
		}

		void MenuEnabledChangedHandler(Menu aMenu, bool aNewValue, bool aOldValue)
		{
			if (aNewValue != aOldValue)
			{
				MenuActiveChanged(aMenu);
			}
		}

		void MenuVisibleChangedHandler(Menu aMenu, bool aNewValue, bool aOldValue)
		{
			if (aNewValue != aOldValue)
			{
				MenuActiveChanged(aMenu);
			}
		}

		/// <summary>
		/// Menu counterpart of MenuItemActiveChanged, with the same enabled-and-visible rule and
		/// duplicate check.
		/// </summary>
		void MenuActiveChanged(Menu aMenu)
		{
			if (aMenu.Accelerator != null)
			{
				if (aMenu.Enabled && aMenu.Visible)
				{
					if (_Accelerators.Contains(aMenu.Accelerator))
					{
						throw new System.Exception(GetType().FullName + string.Format(".MenuActiveChanged(): {0} {1} has duplicate accelerator {2}.", aMenu.GetType().Name, aMenu.Text, aMenu.Accelerator.KeyValue));
					}
	
					_AcceleratorMenus.Add(aMenu);
					_Accelerators.Add(aMenu.Accelerator);
					TriggerAdded(aMenu.Accelerator);
				}
				else
				{
					_AcceleratorMenus.Remove(aMenu);
					_Accelerators.Remove(aMenu.Accelerator);
					TriggerRemoved(aMenu.Accelerator);
				}
			}
		}

		/// <summary>
		/// Subscribes first so later changes are tracked, then registers the current accelerator at
		/// once if the item is already active.
		/// </summary>
		public void Add(MenuItem aMenuItem)
		{
			aMenuItem.AcceleratorChanged	+= new MenuItemAcceleratorChangedDelegate(MenuItemAcceleratorChangedHandler);
			aMenuItem.EnabledChanged		+= new MenuItemEnabledChangedDelegate(MenuItemEnabledChangedHandler);
			aMenuItem.VisibleChanged		+= new MenuItemVisibleChangedDelegate(MenuItemVisibleChangedHandler);

			if (aMenuItem.Accelerator != null && aMenuItem.Enabled && aMenuItem.Visible)
			{
				Accelerator	kAccelerator	= aMenuItem.Accelerator;

				_AcceleratorMenuItems.Add(aMenuItem);
				_Accelerators.Add(kAccelerator);
				TriggerAdded(kAccelerator);
			}
		}

		/// <summary>
		/// Menu counterpart of Add(MenuItem).
		/// </summary>
		public void Add(Menu aMenu)
		{
			aMenu.AcceleratorChanged	+= new MenuAcceleratorChangedDelegate(MenuAcceleratorChangedHandler);
			aMenu.EnabledChanged		+= new MenuEnabledChangedDelegate(MenuEnabledChangedHandler);
			aMenu.VisibleChanged		+= new MenuVisibleChangedDelegate(MenuVisibleChangedHandler);

			if (aMenu.Accelerator != null && aMenu.Enabled && aMenu.Visible)
			{
				Accelerator	kAccelerator	= aMenu.Accelerator;

				_AcceleratorMenus.Add(aMenu);
				_Accelerators.Add(kAccelerator);
				TriggerAdded(kAccelerator);
			}
		}

		/// <summary>
		/// Fresh delegate instances unsubscribe correctly because delegate equality compares the
		/// target and method. The accelerator is unregistered only if the item is active, which
		/// mirrors the condition used in Add.
		/// </summary>
		public void Remove(MenuItem aMenuItem)
		{
			aMenuItem.AcceleratorChanged	-= new MenuItemAcceleratorChangedDelegate(MenuItemAcceleratorChangedHandler);
			aMenuItem.EnabledChanged		-= new MenuItemEnabledChangedDelegate(MenuItemEnabledChangedHandler);
			aMenuItem.VisibleChanged		-= new MenuItemVisibleChangedDelegate(MenuItemVisibleChangedHandler);

			if (aMenuItem.Accelerator != null && aMenuItem.Enabled && aMenuItem.Visible)
			{
				Accelerator	kAccelerator	= aMenuItem.Accelerator;

				_AcceleratorMenuItems.Remove(aMenuItem);
				_Accelerators.Remove(kAccelerator);
				TriggerRemoved(kAccelerator);
			}
		}

		public void Remove(Menu aMenu)
		{
			aMenu.AcceleratorChanged	-= new MenuAcceleratorChangedDelegate(MenuAcceleratorChangedHandler);
			aMenu.EnabledChanged		-= new MenuEnabledChangedDelegate(MenuEnabledChangedHandler);
			aMenu.VisibleChanged		-= new MenuVisibleChangedDelegate(MenuVisibleChangedHandler);

			if (aMenu.Accelerator != null && aMenu.Enabled && aMenu.Visible)
			{
				Accelerator	kAccelerator	= aMenu.Accelerator;

				_AcceleratorMenus.Remove(aMenu);
				_Accelerators.Remove(kAccelerator);
				TriggerRemoved(kAccelerator);
			}
		}

		public AcceleratorCollection Accelerators
		{
			get	{	return(_Accelerators);	}
		}

		/// <summary>
		/// Subscribers are combined through Delegator; a null field means no subscribers, and
		/// TriggerAdded then does nothing.
		/// </summary>
		AcceleratorAddedDelegate _AddedDelegate = null ;
		void TriggerAdded(Accelerator aAccelerator)
		{
			if (_AddedDelegate != null)
			{
				_AddedDelegate(aAccelerator);
			}
		}
		public event AcceleratorAddedDelegate Added
		{
			add {_AddedDelegate = (AcceleratorAddedDelegate)Delegator.Add(_AddedDelegate, value);}
			remove {_AddedDelegate = (AcceleratorAddedDelegate)Delegator.Remove(_AddedDelegate, value);}
		}

		/// <summary>
		/// Same pattern as _AddedDelegate, raised when an accelerator leaves the live set.
		/// </summary>
		AcceleratorRemovedDelegate _RemovedDelegate = null ;
		void TriggerRemoved(Accelerator aAccelerator)
		{
			if (_RemovedDelegate != null)
			{
				_RemovedDelegate(aAccelerator);
			}
		}
		public event AcceleratorRemovedDelegate Removed
		{
			add {_RemovedDelegate = (AcceleratorRemovedDelegate)Delegator.Add(_RemovedDelegate, value);}
			remove {_RemovedDelegate = (AcceleratorRemovedDelegate)Delegator.Remove(_RemovedDelegate, value);}
		}
	}
}
