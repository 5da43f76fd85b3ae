/*
 * Keeps one tool button of a group selected, like a radio set with a default. The first button
 * added becomes both the default and the first selection. Clicks, Selected changes and Locked
 * changes on member buttons go to handlers that call Select. Select deselects and unlocks the
 * previous button, selects the new one, may lock it, and raises ToolSelected. While Select or the
 * SelectedToolButton setter writes Selected and Locked, _SelectingToolButton is set, so the change
 * handlers ignore the events those writes raise.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;

namespace quavono {
	//===========================================================================
	public class ToolButtonSelectRing {

		//-------------------------------------------------------------------
		// tool button select ring
		//-------------------------------------------------------------------
		private ControlCollection _ToolButtons;
		private ToolButton _SelectedToolButton;
		/// <summary>
		/// The fallback selection when the selected button is clicked off or deselected; locking or
		/// deselecting it through its own events throws.
		/// </summary>
		private ToolButton _Default;
		/// <summary>
		/// Guard that makes the SelectedChanged and LockedChanged handlers do nothing while the
		/// ring itself is changing buttons.
		/// </summary>
		private bool _SelectingToolButton;

		//--------------------------------------------------------------------
		public ToolButtonSelectRing() {
			_ToolButtons = new ControlCollection();
		}

		//--------------------------------------------------------------------
		public ToolButtonSelectRing(params ToolButton[] aToolButtons) {
			_ToolButtons = new ControlCollection();
			// Each button goes through Add, so the first one becomes the default.
			foreach (ToolButton zToolButton in aToolButtons) {
				Add(zToolButton);
			}
		}

		//-------------------------------------------------------------------
		private void ToolButtonClickHandler(ToolButton aToolButton) {
			// Clicking the default returns to it when another button is selected; clicking it
			// while it is already selected does nothing.
			if (aToolButton == _Default) {
				if (_SelectedToolButton != _Default) {
					Select(_Default, false);
				}
			} else {
				// Clicking an unselected button selects it, with auto-lock deciding whether it
				// also becomes locked.
				if (aToolButton.Selected == false) {
					Select(aToolButton, true);
				} else {
					Clicker zClicker = ((IClicker)aToolButton).Clicker;
					// On the already selected button, a second click runs Select again with
					// auto-lock, which locks it; a single click drops back to the default.
					if (zClicker.IsSecondClick) {
						Select(aToolButton, true);
					} else {
						Select(_Default, false);
					}
				}
			}
		}

		//--------------------------------------------------------------------
		private void ToolButtonLockedChangedHandler(ToolButton aToolButton) {
			// Ignored while Select is writing Locked, so the reset of the previous button does not
			// re-enter here.
			if (_SelectingToolButton == false) {
				if (aToolButton.Locked) {
					if (aToolButton == _Default) {
						throw(new Exception(GetType().FullName + ".ToolButtonSelectedChangedHandler(): Cannot lock the default tool button."));
					} else {
						if (aToolButton != _SelectedToolButton) {
							// Locking a button that is not selected selects it; auto-lock is off,
							// so the Locked value the user set is kept.
							Select(aToolButton, false);
						}
					}
				} else {
					// Unlocking the selected button only refreshes it; it stays selected.
					if (aToolButton == _SelectedToolButton) {
						// assume user is trying to unlock the selected button
						aToolButton.Refresh();
					}
				}
			}
		}

		//--------------------------------------------------------------------
		private void ToolButtonSelectedChangedHandler(ToolButton aToolButton) {
			if (_SelectingToolButton == false) {
				if (aToolButton.Selected) {
					if (aToolButton != _SelectedToolButton) {
						Select(aToolButton, false);
					}
				} else {
					// Deselecting any button other than the default falls back to the default.
					if (aToolButton == _Default) {
						throw(new Exception(GetType().FullName + ".ToolButtonSelectedChangedHandler(): Cannot deselect the default tool button."));
					} else {
						Select(_Default, false);
					}
				}
			}
		}

		//--------------------------------------------------------------------
		private void Select(ToolButton aToolButton, bool aAutoLock) {
			// Set for the whole body and cleared in finally, so the guard is reset even if a
			// ToolSelected subscriber throws.
			_SelectingToolButton = true;
			try {
				//-------------------------
				if (_SelectedToolButton != null) {
					// The previous button is unlocked as well as deselected, so at most one button
					// holds a lock.
					_SelectedToolButton.Selected = false;
					_SelectedToolButton.Locked = false;
					_SelectedToolButton.Refresh();
				}
	
				//-------------------------
				_SelectedToolButton = aToolButton;
				_SelectedToolButton.Selected = true;
				if (_SelectedToolButton != _Default) {
					if (aAutoLock) {
						Clicker zClicker = ((IClicker)aToolButton).Clicker;
						// Locks when Ctrl is held or the click was a second click; otherwise
						// Locked is set to false.
						_SelectedToolButton.Locked = _SelectedToolButton.Keyboard.Ctrl.IsDown || zClicker.IsSecondClick;
					}
				}
				_SelectedToolButton.Refresh();

				//-------------------------
				TriggerToolSelected(_SelectedToolButton);
			} finally {
				_SelectingToolButton = false;
			}
		}

		//-------------------------------------------------------------------
		// public
		//-------------------------------------------------------------------
		public void Add(ToolButton aToolButton) {
			_ToolButtons.Add(aToolButton);
			// Buttons always enter the ring unselected and unlocked.
			aToolButton.Selected = false;
			aToolButton.Locked = false;
			// The first button becomes the default. Its Select runs before the handlers below are
			// attached, so the Selected write raises nothing the ring would handle.
			if (_Default == null) {
				Select(aToolButton, false);
				_Default = aToolButton;
			}
			// Handlers are attached only after the initial selection above.
			aToolButton.Click += new ToolButtonClickDelegate(ToolButtonClickHandler);
			aToolButton.SelectedChanged += new ToolButtonSelectedChangedDelegate(ToolButtonSelectedChangedHandler);
			aToolButton.LockedChanged += new ToolButtonLockedChangedDelegate(ToolButtonLockedChangedHandler);
		}

		//--------------------------------------------------------------------
		public void Remove(ToolButton aToolButton) {
			_ToolButtons.Remove(aToolButton);
			// Removing a fresh delegate works because delegates compare equal when they share a
			// target and method.
			aToolButton.Click -= new ToolButtonClickDelegate(ToolButtonClickHandler);
			aToolButton.SelectedChanged -= new ToolButtonSelectedChangedDelegate(ToolButtonSelectedChangedHandler);
			aToolButton.LockedChanged -= new ToolButtonLockedChangedDelegate(ToolButtonLockedChangedHandler);
			aToolButton.Selected = false;
			aToolButton.Locked = false;
			aToolButton.Refresh();
			// Removing the default makes the first remaining button the default. Removing the
			// selected button selects the first remaining one. When no buttons remain, both stay
			// null.
			if (aToolButton == _Default) {
				_Default = null;
				if (_ToolButtons.Count > 0) {
					_Default = (ToolButton)_ToolButtons[0];
				}
			}
			if (aToolButton == _SelectedToolButton) {
				_SelectedToolButton = null;
				if (_ToolButtons.Count > 0) {
					Select((ToolButton)_ToolButtons[0], false);
				}
			}
		}

		//--------------------------------------------------------------------
		public ToolButton SelectedToolButton {
			get {
				return _SelectedToolButton;
			}
			set {
				if (value == null) {
					throw(new Exception(GetType().FullName + ".set_SelectedToolButton(): value is null."));
				} else {
					// This setter does not use Refresh; the guard keeps the Selected writes below
					// from running the changed handlers.
					if (value.Selected == false) {
						// Does nothing when value is already selected, so no ToolSelected is
						// raised; unlike Select, the new button's Locked is left as it is.
						_SelectingToolButton = true;
						try {
							if (_SelectedToolButton != null) {
								_SelectedToolButton.Selected = false;
								_SelectedToolButton.Locked = false;
							}
							_SelectedToolButton = value;
							_SelectedToolButton.Selected = true;
							TriggerToolSelected(_SelectedToolButton);
						} finally {
							_SelectingToolButton = false;
						}
					}
				}
			}
		}

		//--------------------------------------------------------------------
		public ToolButton Default {
			get {
				return _Default;
			}
			set {
				// Assigned directly; the current selection is not changed.
				_Default = value;
			}
		}

		//-------------------------------------------------------------------
		// events
		//-------------------------------------------------------------------
		private ToolButtonSelectRingSelectedDelegate _ToolButtonSelectedDelegate;
		public event ToolButtonSelectRingSelectedDelegate ToolSelected {
			// Subscribers are combined through Delegator into the single delegate field that
			// TriggerToolSelected calls.
			add {_ToolButtonSelectedDelegate = (ToolButtonSelectRingSelectedDelegate)Delegator.Add(_ToolButtonSelectedDelegate, value);}
			remove {_ToolButtonSelectedDelegate = (ToolButtonSelectRingSelectedDelegate)Delegator.Remove(_ToolButtonSelectedDelegate, value);}
		}

		//-------------------------------------------------------------------
		protected void TriggerToolSelected(ToolButton aToolButton) {
			// Raised only when there is at least one subscriber.
			if (_ToolButtonSelectedDelegate != null) {
				_ToolButtonSelectedDelegate(aToolButton);
			}
		}

	}

}
