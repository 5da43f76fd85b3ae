/*
 * Manages the buttons of one menu level. Buttons whose items have HasSideCar set are driven by a
 * SideCarController and a trigger that shows or hides a popup. Other buttons get a click handler
 * that raises BeforeMenuItemSelected, calls SelectItem and then raises AfterMenuItemSelected.
 * Mouse hover is tracked by a HotSensor over the buttons and a second one over the open popup.
 * Hover changes record pending show and hide targets and restart a threading timer, and the timer
 * callback then hides the target that has gone cold and shows the one still hot. Child-collection
 * sensors switch a button between plain item and side car as its visible child count moves between
 * zero and one. Disconnect undoes all of this.
 */
namespace quavono
{
	/// <summary>
	/// Summary description for SideCarManager.
	/// </summary>
	public class SideCarManager
	{
		/// <summary>
		/// The buttons this manager handles, kept as a clone of the collection passed to the
		/// constructor.
		/// </summary>
		MenuItemButtonCollection _Buttons;
		/// <summary>
		/// One trigger per side car button, looked up by menu item; each is added and removed
		/// together with its controller in _Controllers.
		/// </summary>
		MenuItemButtonTriggerCollection _Triggers;
		SideCarControllerCollection _Controllers;

		MenuStyle _Style;

		/// <summary>
		/// Watch each button's menu item for children being added, inserted or removed, and for
		/// child visibility changes.
		/// </summary>
		MenuItemChildrenSensorPack _ChildrenSensorPack;
		MenuItemChildrenVisibleSensorPack _ChildrenVisibleSensorPack;

		/// <summary>
		/// The button whose side car popup is open, set by BeforeShowBlast and cleared by
		/// AfterHideBlast. Its LockedHot is held true while the popup is shown.
		/// </summary>
		MenuItemButton _Displayed;
		/// <summary>
		/// Pending actions for the next timer tick: _ShowTarget is a hovered button whose side car
		/// should open, and _HideTarget is the displayed button whose side car should close.
		/// </summary>
		MenuItemButton _ShowTarget;
		MenuItemButton _HideTarget;

		System.Threading.Timer _Timer;

		/// <summary>
		/// _ButtonHotSensor watches the buttons. _SideCarHotSensor watches the currently open popup
		/// and exists only while one is shown.
		/// </summary>
		HotSensor _ButtonHotSensor;
		HotSensor _SideCarHotSensor;

		/// <summary>
		/// While true, button hover changes are ignored so that keyboard navigation is not undone
		/// by the mouse position.
		/// </summary>
		bool _KeyNavigating;

		public SideCarManager(MenuItemButtonCollection aMenuItemButtons)
		{
			// Order matters below: controllers need _Triggers and _Controllers to exist, and
			// CreateTimer comes after _Style is set because StartTimer reads the wait time from
			// it.
			_Buttons	= aMenuItemButtons.Clone();

			ControlCollection	kControls	= new ControlCollection();

			foreach (MenuItemButton kButton in _Buttons)
			{
				kControls.Add(kButton);
			}

			_ButtonHotSensor	= new HotSensor(kControls);
			_ButtonHotSensor.HotChanged	+= new ControlHotChangedDelegate(ButtonHotSensorHotChangedHandler);

			HookButtons();

			_Triggers		= new MenuItemButtonTriggerCollection();

			_Controllers	= new SideCarControllerCollection();

			_ChildrenSensorPack			= new MenuItemChildrenSensorPack();
			// Handlers are attached before the menu items are added so that no child change is
			// missed.
			_ChildrenSensorPack.Added += new MenuItemChildrenAddedDelegate(MenuItemChildrenAddedHandler);
			_ChildrenSensorPack.Inserted += new MenuItemChildrenInsertedDelegate(MenuItemChildrenInsertedHandler);
			_ChildrenSensorPack.BeforeRemoved += new MenuItemChildrenBeforeRemovedDelegate(MenuItemChildrenBeforeRemovedHandler);
			_ChildrenSensorPack.AfterRemoved += new MenuItemChildrenAfterRemovedDelegate(MenuItemChildrenAfterRemovedHandler);
			_ChildrenVisibleSensorPack	= new MenuItemChildrenVisibleSensorPack();
			_ChildrenVisibleSensorPack.Changed += new MenuItemChildrenVisibleChangedDelegate(MenuItemChildrenVisibleChangedHandler);

			foreach (MenuItemButton kMenuItemButton in _Buttons)
			{
				_ChildrenSensorPack.Add(kMenuItemButton.MenuItem);
				_ChildrenVisibleSensorPack.Add(kMenuItemButton.MenuItem);
			}

			CreateControllers();

			_Style	= MenuStyleRegistry.Default;

			CreateTimer();
		}

		/// <summary>
		/// Relays controller selection and navigation events outward and tracks which side car is
		/// displayed; UnhookSideCarController must detach exactly these six.
		/// </summary>
		void HookSideCarController(SideCarController aSideCarController)
		{
			aSideCarController.BeforeMenuItemSelected += new BeforeMenuItemSelectedDelegate(SideCarControllerBeforeMenuItemSelectedHandler);
			aSideCarController.AfterMenuItemSelected += new AfterMenuItemSelectedDelegate(SideCarControllerAfterMenuItemSelectedHandler);
			aSideCarController.BeforeShowBlast += new SideCarControllerBeforeShowBlastDelegate(SideCarControllerBeforeShowBlastHandler);
			aSideCarController.AfterHideBlast += new SideCarControllerAfterHideBlastDelegate(SideCarControllerAfterHideBlastSideCarHandler);
			aSideCarController.Previous += new SideCarControllerPreviousDelegate(SideCarControllerPreviousHandler);
			aSideCarController.Next +=new SideCarControllerNextDelegate(SideCarControllerNextHandler);
		}

		void UnhookSideCarController(SideCarController aSideCarController)
		{
			aSideCarController.BeforeMenuItemSelected -= new BeforeMenuItemSelectedDelegate(SideCarControllerBeforeMenuItemSelectedHandler);
			aSideCarController.AfterMenuItemSelected -= new AfterMenuItemSelectedDelegate(SideCarControllerAfterMenuItemSelectedHandler);
			aSideCarController.BeforeShowBlast -= new SideCarControllerBeforeShowBlastDelegate(SideCarControllerBeforeShowBlastHandler);
			aSideCarController.AfterHideBlast -= new SideCarControllerAfterHideBlastDelegate(SideCarControllerAfterHideBlastSideCarHandler);
			aSideCarController.Previous -= new SideCarControllerPreviousDelegate(SideCarControllerPreviousHandler);
			aSideCarController.Next -=new SideCarControllerNextDelegate(SideCarControllerNextHandler);
		}

		/// <summary>
		/// Creates the controller for a button that has become a side car and registers its trigger
		/// and handlers, the same steps CreateControllers performs for each side car button at
		/// construction.
		/// </summary>
		void AddSideCar(MenuItem aMenuItem)
		{
			MenuItemButton	kMenuItemButton	= _Buttons[aMenuItem];

			SideCarController kSideCarController	= new SideCarController(aMenuItem, kMenuItemButton);

			_Triggers.Add(kSideCarController.Trigger);
			HookSideCarController(kSideCarController);

			_Controllers.Add(kSideCarController);
		}

		/// <summary>
		/// Turns the trigger off before dropping it, then detaches and disconnects the controller.
		/// </summary>
		void RemoveSideCar(MenuItem aMenuItem)
		{
			MenuItemButtonTrigger	kMenuItemButtonTrigger	= _Triggers[aMenuItem];

			kMenuItemButtonTrigger.Off();
			_Triggers.Remove(kMenuItemButtonTrigger);

			SideCarController	kSideCarController	= _Controllers[aMenuItem];

			UnhookSideCarController(kSideCarController);
			kSideCarController.Disconnect();

			_Controllers.Remove(kSideCarController);
		}

		void SideCarControllerBeforeMenuItemSelectedHandler(MenuItem aMenuItem)
		{
			TriggerBeforeMenuItemSelected(aMenuItem);
		}

		void SideCarControllerAfterMenuItemSelectedHandler(MenuItem aMenuItem)
		{
			TriggerAfterMenuItemSelected(aMenuItem);
		}

		/// <summary>
		/// Locks the button hot so it keeps its highlighted look while the pointer is over the
		/// popup rather than the button.
		/// </summary>
		void SideCarControllerBeforeShowBlastHandler(SideCarController aSideCarController)
		{
			_Displayed					= aSideCarController.MenuItemButton;
			_Displayed.LockedHot		= true;

			TriggerBeforeShowBlastSideCar(aSideCarController);
		}

		void SideCarControllerAfterHideBlastSideCarHandler(SideCarController aSideCarController)
		{
			// Cancels any pending tick so a stale show or hide does not act after the popup has
			// closed.
			StopTimer();

			_Displayed.LockedHot		= false;
			_Displayed					= null;

			TriggerAfterHideBlastSideCar(aSideCarController);
		}

		void SideCarControllerPreviousHandler(SideCarController aController)
		{
			TriggerPrevious(aController);
		}

		void SideCarControllerNextHandler(SideCarController aController)
		{
			TriggerNext(aController);
		}

		void CreateTimer()
		{
			// Due time and period of -1 (Timeout.Infinite) create the timer disabled until
			// StartTimer.
			_Timer	= new System.Threading.Timer(new System.Threading.TimerCallback(TimerCallbackHandler), null, -1, -1);
		}

		void StartTimer()
		{
			_Timer.Change(-1, -1);
			// Restarts the countdown from the full wait. The period equals the wait, but the
			// callback stops the timer first, so each start gives a single tick.
			_Timer.Change(_Style.SideCarLauncherWaitTime, _Style.SideCarLauncherWaitTime);
		}

		void StopTimer()
		{
			_Timer.Change(-1, -1);
		}

		/// <summary>
		/// Runs on a thread-pool thread. Each target is read once into a local because the hover
		/// handlers may reassign the fields meanwhile. Hiding is done before showing, so moving
		/// from one side car button to another closes the old popup before opening the new one.
		/// </summary>
		void TimerCallbackHandler(object aState)
		{
			StopTimer();

			MenuItemButton	kHideTarget	= _HideTarget;

			if (kHideTarget != null)
			{
				// Hides only if the pointer has not returned to that button. The popup sensor is
				// cleared and detached so it stops reacting to the closed popup.
				if (kHideTarget.IsCold && kHideTarget.MenuItem.HasSideCar)
				{
					MenuItemButtonTrigger	kMenuItemButtonTrigger	= _Triggers[kHideTarget.MenuItem];

					kMenuItemButtonTrigger.Hide();

					HotSensor	kSideCarHotSensor	= _SideCarHotSensor;
					_SideCarHotSensor	= null;

					if (kSideCarHotSensor != null)
					{
						kSideCarHotSensor.HotChanged -= new ControlHotChangedDelegate(SideCarHotSensorHotChangedHandler);
					}
				}
				
				_HideTarget		= null;
			}

			MenuItemButton	kShowTarget	= _ShowTarget;

			if (kShowTarget != null)
			{
				// Shows only if the button is still hovered when the wait ends.
				if (kShowTarget.IsHot && kShowTarget.MenuItem.HasSideCar)
				{
					MenuItemButtonTrigger	kMenuItemButtonTrigger	= _Triggers[kShowTarget.MenuItem];

					ThreadingBaton	kThreadingBaton	= kMenuItemButtonTrigger.Control.Form.PopupOverlay.ShowPopupBaton;

					// The show is bracketed by taking and returning the overlay's baton, and the
					// finally block returns it even if Show throws.
					kThreadingBaton.Take();

					try
					{
						kMenuItemButtonTrigger.Show();
					}
					finally
					{
						kThreadingBaton.Return();
					}

					// Watches the new popup so that entering it cancels a pending hide (see
					// SideCarHotSensorHotChangedHandler).
					_SideCarHotSensor	= new HotSensor(kMenuItemButtonTrigger.Popup);
					_SideCarHotSensor.HotChanged += new ControlHotChangedDelegate(SideCarHotSensorHotChangedHandler);
				}

				_ShowTarget		= null;
			}
		}

		/// <summary>
		/// Turns hover changes into pending timer actions. If nothing is shown, hovering a side car
		/// button schedules a show. If another button's side car is shown, hovering this one
		/// schedules its hide plus this button's show when it has a side car, and unlocks the old
		/// button. Returning to the displayed button cancels pending work and relocks it.
		/// </summary>
		void ButtonHotSensorHotChangedHandler(Control aControl, bool aNewHot, bool aOldHot)
		{
			if (!_KeyNavigating)
			{
				MenuItemButton	kMenuItemButton	= (MenuItemButton)aControl;

				if (kMenuItemButton.IsHot)
				{
					if (_Displayed == null)
					{
						if (kMenuItemButton.MenuItem.HasSideCar)
						{
							StartTimer();
							_ShowTarget		= kMenuItemButton;
							_HideTarget		= null;
						}
					}
					else if (_Displayed != kMenuItemButton)
					{
						StartTimer();
						_HideTarget		= _Displayed;
						if (kMenuItemButton.MenuItem.HasSideCar)
						{
							_ShowTarget		= kMenuItemButton;
						}
						_Displayed.LockedHot	= false;
					}
					else
					{
						StopTimer();
						_HideTarget		= null;
						_ShowTarget		= null;
						_Displayed.LockedHot	= true;
					}
				}
				else
				{
					// Leaving a button cancels its pending show. The timer keeps running only if a
					// hide is still pending.
					if (_ShowTarget != null)
					{
						_ShowTarget		= null;

						if (_HideTarget == null)
						{
							StopTimer();
						}
					}
				}
			}
		}

		/// <summary>
		/// Moving into the open popup cancels any pending hide or show, so crossing from a button
		/// into its popup leaves it open.
		/// </summary>
		void SideCarHotSensorHotChangedHandler(Control aControl, bool aNewHot, bool aOldHot)
		{
			if (aControl.IsHot)
			{
				StopTimer();
				_HideTarget				= null;
				_ShowTarget				= null;
				_Displayed.LockedHot	= true;
			}
		}

		/// <summary>
		/// Only plain buttons get this handler; side car buttons report selection through their
		/// controller's events.
		/// </summary>
		void MenuItemButtonClickHandler(Control aControl)
		{
			MenuItem	kMenuItem	= ((MenuItemButton)aControl).MenuItem;

			TriggerBeforeMenuItemSelected(kMenuItem);

			kMenuItem.SelectItem();

			TriggerAfterMenuItemSelected(kMenuItem);
		}

		void HookButtons()
		{
			foreach (MenuItemButton kButton in _Buttons)
			{
				// The click handler is attached only when HasSideCar is false at the moment of
				// hooking; ConvertToSideCar and ConvertToMenuItem move it when that changes.
				if (!kButton.MenuItem.HasSideCar)
				{
					kButton.Click	+= new ClickDelegate(MenuItemButtonClickHandler);
				}
			}
		}

		void UnhookButtons()
		{
			foreach (MenuItemButton kButton in _Buttons)
			{
				if (!kButton.MenuItem.HasSideCar)
				{
					kButton.Click	-= new ClickDelegate(MenuItemButtonClickHandler);
				}
			}

			_Buttons.Clear();
		}

		void KillTriggers()
		{
			foreach (MenuItemButtonTrigger kMenuItemButtonTrigger in _Triggers)
			{
				kMenuItemButtonTrigger.Off();
			}

			_Triggers.Clear();
		}

		void CreateControllers()
		{
			foreach (MenuItemButton kMenuItemButton in _Buttons)
			{
				if (kMenuItemButton.MenuItem.HasSideCar)
				{
					SideCarController	kSideCarController	= new SideCarController(kMenuItemButton.MenuItem, kMenuItemButton);
					_Triggers.Add(kSideCarController.Trigger);
					HookSideCarController(kSideCarController);
					_Controllers.Add(kSideCarController);
				}
			}
		}

		void DisconnectControllers()
		{
			foreach (SideCarController kSideCarController in _Controllers)
			{
				UnhookSideCarController(kSideCarController);
				kSideCarController.Disconnect();
			}

			_Controllers.Clear();
		}

		/// <summary>
		/// Starts watching the new child's visibility. If the parent is already a side car, the
		/// child is passed to its controller. Otherwise the parent is converted once it has exactly
		/// one visible child.
		/// </summary>
		void MenuItemChildrenAddedHandler(MenuItem aParentMenuItem, MenuItem aMenuItem)
		{
			//
			// Observe children
			//
			_ChildrenVisibleSensorPack.AddChild(aParentMenuItem, aMenuItem);

			// The controller indexer yields null for an item without a side car, which chooses the
			// branch below.
			SideCarController	kSideCarController	= _Controllers[aParentMenuItem];

			if (null != kSideCarController)
			{
				kSideCarController.Add(aMenuItem);
			}
			else
			{
				if (aParentMenuItem.MenuItems.VisibleCount == 1)
				{
					ConvertToSideCar(aParentMenuItem);
				}
			}
		}

		/// <summary>
		/// Same as the add handler, except the controller receives the child's position.
		/// </summary>
		void MenuItemChildrenInsertedHandler(MenuItem aParentMenuItem, MenuItem aMenuItem, int aIndex)
		{
			//
			// Observe children
			//
			_ChildrenVisibleSensorPack.AddChild(aParentMenuItem, aMenuItem);

			SideCarController	kSideCarController	= _Controllers[aParentMenuItem];

			if (null != kSideCarController)
			{
				kSideCarController.Insert(aIndex, aMenuItem);
			}
			else
			{
				if (aParentMenuItem.MenuItems.VisibleCount == 1)
				{
					ConvertToSideCar(aParentMenuItem);
				}
			}

		}

		/// <summary>
		/// Lets the controller act while the child is still in the parent's collection.
		/// </summary>
		void MenuItemChildrenBeforeRemovedHandler(MenuItem aParentMenuItem, MenuItem aMenuItem)
		{
			SideCarController	kSideCarController	= _Controllers[aParentMenuItem];

			if (null != kSideCarController)
			{
				kSideCarController.BeforeRemove(aMenuItem);
			}
		}

		void MenuItemChildrenAfterRemovedHandler(MenuItem aParentMenuItem, MenuItem aMenuItem)
		{
			//
			// Unobserve children
			// The children sensor gets removed before the visible sensors, so we need to remove this here.
			//
			_ChildrenVisibleSensorPack.RemoveChild(aParentMenuItem, aMenuItem);

			SideCarController	kSideCarController	= _Controllers[aParentMenuItem];

			if (null != kSideCarController)
			{
				kSideCarController.AfterRemove(aMenuItem);
			}

			// Removing the last visible child turns the parent back into a plain clickable item.
			if (aParentMenuItem.MenuItems.VisibleCount == 0 && null != kSideCarController)
			{
				ConvertToMenuItem(aParentMenuItem);
			}
		}

		/// <summary>
		/// A visibility flip can go either way. Example: a parent whose single visible child
		/// becomes hidden has VisibleCount 0 and loses its side car; a plain parent whose first
		/// child becomes visible has VisibleCount 1 and gains one.
		/// </summary>
		void MenuItemChildrenVisibleChangedHandler(MenuItem aParentMenuItem, MenuItem aMenuItem, bool aNewValue, bool aOldValue)
		{
			SideCarController	kSideCarController	= _Controllers[aParentMenuItem];

			if (kSideCarController != null)
			{
				kSideCarController.MenuItemVisibleChanged(aMenuItem, aNewValue, aOldValue);
			}

			if (aParentMenuItem.MenuItems.VisibleCount == 0 && null != kSideCarController)
			{
				ConvertToMenuItem(aParentMenuItem);
			}
			else if (aParentMenuItem.MenuItems.VisibleCount == 1 && null == kSideCarController)
			{
				ConvertToSideCar(aParentMenuItem);
			}
		}
		
/// <summary>
/// Set up a new button click event handler or side car, and a sensor, for the
/// specified button.  Called when a new menu item is added to the menu.
/// This does /not/ check to see if the menu item's parent is already on screen, because that would
/// have already output the menu so the item could be added (unless the client has weird alignment needs...)
/// </summary>
/// <param name="aMenuItemButton"></param>
		public void Add(MenuItemButton aMenuItemButton)
		{
			// Observers are registered before the button is wired as a side car or a plain item,
			// so that later child changes reach the right handler.
			_Buttons.Add(aMenuItemButton);

			//
			// Observe children for additions, removals and visibility changes
			//
			_ChildrenSensorPack.Add(aMenuItemButton.MenuItem);
			_ChildrenVisibleSensorPack.Add(aMenuItemButton.MenuItem);

			if (aMenuItemButton.MenuItem.HasSideCar)
			{
				AddSideCar(aMenuItemButton.MenuItem);
			}
			else
			{
				aMenuItemButton.Click	+= new ClickDelegate(MenuItemButtonClickHandler);
			}

			_ButtonHotSensor.Add(aMenuItemButton);
		}

/// <summary>
/// Remove all button click event handlers and sensors for the specified menu item's button.
/// Called when a menu item is removed from the menu and the menu is output.
/// This does /not/ check to see if the menu item's parent is already on screen, because that would
/// have already output the menu so the item could be removed!
/// </summary>
/// <param name="aMenuItemButton"></param>
		public void Remove(MenuItemButton aMenuItemButton)
		{
			_Buttons.Remove(aMenuItemButton);

			// Whatever side car is open is hidden during the removal and shown again afterwards,
			// unless it belonged to the removed button.
			MenuItemButtonTrigger	kDisplayed	= null;

			if (_Displayed != null)
			{
				kDisplayed	= _Triggers[_Displayed.MenuItem];
				kDisplayed.Hide();
			}

			//
			// Stop observing children
			//
			_ChildrenSensorPack.Remove(aMenuItemButton.MenuItem);
			_ChildrenVisibleSensorPack.Remove(aMenuItemButton.MenuItem);

			if (aMenuItemButton.MenuItem.HasSideCar)
			{
				RemoveSideCar(aMenuItemButton.MenuItem);
			}
			else
			{
				aMenuItemButton.Click	-= new ClickDelegate(MenuItemButtonClickHandler);
			}


			_ButtonHotSensor.Remove(aMenuItemButton);

			if (kDisplayed != null && kDisplayed.MenuItem != aMenuItemButton.MenuItem)
			{
				kDisplayed.Show();
			}
		}


		/// <summary>
		/// Swaps the plain click handler for a controller. If the pointer is already on the button,
		/// the side car opens at once without waiting for the timer, after any other open one is
		/// hidden.
		/// </summary>
		void ConvertToSideCar(MenuItem aMenuItem)
		{
			MenuItemButton	kMenuItemButton	= _Buttons[aMenuItem];

			kMenuItemButton.Click	-= new ClickDelegate(MenuItemButtonClickHandler);

			AddSideCar(aMenuItem);

			if (kMenuItemButton.IsHot)
			{
				if (_Displayed != null)
				{
					MenuItemButtonTrigger	kMenuItemButtonTrigger	= _Triggers[_Displayed.MenuItem];
					kMenuItemButtonTrigger.Hide();
				}
				kMenuItemButton.Refresh();

				MenuItemButtonTrigger	kTrigger	= _Triggers[kMenuItemButton.MenuItem];

				kTrigger.Show();
			}
		}

		/// <summary>
		/// Closes this item's popup first if it is open, then restores click handling and drops its
		/// controller, and refreshes the button.
		/// </summary>
		void ConvertToMenuItem(MenuItem aMenuItem)
		{
			if (_Displayed != null && _Displayed.MenuItem == aMenuItem)
			{
				MenuItemButtonTrigger	kMenuItemButtonTrigger	= _Triggers[_Displayed.MenuItem];
				kMenuItemButtonTrigger.Hide();
			}

			MenuItemButton	kMenuItemButton	= _Buttons[aMenuItem];

			kMenuItemButton.Click	+= new ClickDelegate(MenuItemButtonClickHandler);

			RemoveSideCar(aMenuItem);

			kMenuItemButton.Refresh();
		}

		/// <summary>
		/// Stops the observers and hover handling first and disposes the timer so no further ticks
		/// are scheduled. After that it tears down the controllers, then the triggers, then the
		/// button click handlers.
		/// </summary>
		public void Disconnect()
		{
			_ChildrenSensorPack.Off();
			_ChildrenVisibleSensorPack.Off();

			_ButtonHotSensor.HotChanged	-= new ControlHotChangedDelegate(ButtonHotSensorHotChangedHandler);
			_Timer.Dispose();

			DisconnectControllers();
			KillTriggers();
			UnhookButtons();

			_Buttons.Clear();
		}

		/// <summary>
		/// Keyboard path: opens the side car immediately, moves focus down into it through the
		/// controller, and watches the popup for hover as the timer path does.
		/// </summary>
		public void ShowSideCar(MenuItemButton aMenuItemButton)
		{
			MenuItemButtonTrigger	kMenuItemButtonTrigger	= _Triggers[aMenuItemButton.MenuItem];

			kMenuItemButtonTrigger.Show();	

			SideCarController	kSideCarController	= _Controllers[aMenuItemButton.MenuItem];
			kSideCarController.KeyNavigateDown();

			_SideCarHotSensor	= new HotSensor(kMenuItemButtonTrigger.Popup);
			_SideCarHotSensor.HotChanged += new ControlHotChangedDelegate(SideCarHotSensorHotChangedHandler);
		}

		/// <summary>
		/// Closes an open side car when its item becomes hidden; items without a side car, or ones
		/// becoming visible, are ignored.
		/// </summary>
		public void MenuItemVisibleChanged(MenuItem aMenuItem)
		{
			if (!aMenuItem.Visible && aMenuItem.HasSideCar)
			{
				MenuItemButtonTrigger	kMenuItemButtonTrigger	= _Triggers[aMenuItem];

				if (kMenuItemButtonTrigger.IsDisplayed)
				{
					kMenuItemButtonTrigger.Hide();
				}
			}
		}

		public bool KeyNavigating
		{
			get	{	return _KeyNavigating;	}
			set	{	_KeyNavigating	= value;	}
		}

		/// <summary>
		/// Forwarded from controllers through SideCarControllerBeforeShowBlastHandler after
		/// _Displayed is set.
		/// </summary>
		protected void TriggerBeforeShowBlastSideCar(SideCarController aSideCarController)
		{
			if (_BeforeShowBlastSideCarDelegate != null)
			{
				_BeforeShowBlastSideCarDelegate(aSideCarController);
			}
		}
		SideCarControllerBeforeShowBlastDelegate _BeforeShowBlastSideCarDelegate = null ;
		public event SideCarControllerBeforeShowBlastDelegate BeforeShowBlastSideCar
		{
			add { _BeforeShowBlastSideCarDelegate	= (SideCarControllerBeforeShowBlastDelegate)Delegator.Add(_BeforeShowBlastSideCarDelegate, value); }
			remove { _BeforeShowBlastSideCarDelegate = (SideCarControllerBeforeShowBlastDelegate)Delegator.Remove(_BeforeShowBlastSideCarDelegate, value); }
		}

		/// <summary>
		/// Forwarded after the displayed button has been unlocked and cleared.
		/// </summary>
		protected void TriggerAfterHideBlastSideCar(SideCarController aSideCarController)
		{
			if (_AfterHideBlastSideCarDelegate != null)
			{
				_AfterHideBlastSideCarDelegate(aSideCarController);
			}
		}
		SideCarControllerAfterHideBlastDelegate _AfterHideBlastSideCarDelegate = null ;
		public event SideCarControllerAfterHideBlastDelegate AfterHideBlastSideCar
		{
			add		{	_AfterHideBlastSideCarDelegate	= (SideCarControllerAfterHideBlastDelegate)Delegator.Add(_AfterHideBlastSideCarDelegate, value); }
			remove  {   _AfterHideBlastSideCarDelegate = (SideCarControllerAfterHideBlastDelegate)Delegator.Remove(_AfterHideBlastSideCarDelegate, value); }
		}

		/// <summary>
		/// Previous and Next only relay the controller's navigation requests; this class does not
		/// move focus itself.
		/// </summary>
		protected void TriggerPrevious(SideCarController aSideCarController)
		{
			if (_PreviousDelegate != null)
			{
				_PreviousDelegate(aSideCarController);
			}
		}
		SideCarControllerPreviousDelegate _PreviousDelegate = null ;
		public event SideCarControllerPreviousDelegate Previous
		{
			add		{	_PreviousDelegate	= (SideCarControllerPreviousDelegate)Delegator.Add(_PreviousDelegate, value); }
			remove  {   _PreviousDelegate = (SideCarControllerPreviousDelegate)Delegator.Remove(_PreviousDelegate, value); }
		}

		protected void TriggerNext(SideCarController aSideCarController)
		{
			if (_NextDelegate != null)
			{
				_NextDelegate(aSideCarController);
			}
		}
		SideCarControllerNextDelegate _NextDelegate = null ;
		public event SideCarControllerNextDelegate Next
		{
			add		{	_NextDelegate	= (SideCarControllerNextDelegate)Delegator.Add(_NextDelegate, value); }
			remove  {   _NextDelegate = (SideCarControllerNextDelegate)Delegator.Remove(_NextDelegate, value); }
		}



		BeforeMenuItemSelectedDelegate _BeforeMenuItemSelectedDelegate = null ;
		/// <summary>
		/// Raised both for plain button clicks and when relayed from side car controllers, so
		/// subscribers see every selection in this menu level.
		/// </summary>
		void TriggerBeforeMenuItemSelected(MenuItem aMenuItem)
		{
			if (_BeforeMenuItemSelectedDelegate != null)
			{
				_BeforeMenuItemSelectedDelegate(aMenuItem);
			}
		}
		public event BeforeMenuItemSelectedDelegate BeforeMenuItemSelected
		{
			add { _BeforeMenuItemSelectedDelegate = (BeforeMenuItemSelectedDelegate)Delegator.Add(_BeforeMenuItemSelectedDelegate, value); }
			remove { _BeforeMenuItemSelectedDelegate = (BeforeMenuItemSelectedDelegate)Delegator.Remove(_BeforeMenuItemSelectedDelegate, value); }
		}

		AfterMenuItemSelectedDelegate _AfterMenuItemSelectedDelegate = null ;
		void TriggerAfterMenuItemSelected(MenuItem aMenuItem)
		{
			if (_AfterMenuItemSelectedDelegate != null)
			{
				_AfterMenuItemSelectedDelegate(aMenuItem);
			}
		}
		public event AfterMenuItemSelectedDelegate AfterMenuItemSelected
		{
			add { _AfterMenuItemSelectedDelegate = (AfterMenuItemSelectedDelegate)Delegator.Add(_AfterMenuItemSelectedDelegate, value); }
			remove { _AfterMenuItemSelectedDelegate = (AfterMenuItemSelectedDelegate)Delegator.Remove(_AfterMenuItemSelectedDelegate, value); }
		}	
	}
}
