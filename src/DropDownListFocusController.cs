#region Using directives

using System.Windows.Forms;

#endregion

namespace quavono
{
	/// <summary>
	/// The <c>DropDownListFocusController</c> class provides the keyboard input for the control when it has
	/// the focus and handles it's reaction to other controls gaining and losing the focus.
	/// </summary>
	public class DropDownListFocusController : FocusController
	{
		#region Constructors

		/// <summary>
		/// Creates a new instance of the <c>DropDownListFocusController</c> class.
		/// </summary>
		public DropDownListFocusController(DropDownList aDropDownList) : base(aDropDownList)
		{
			_DropDownList = aDropDownList;
			_ListBox = _DropDownList.Controller.ListBox;
			((IFocuser)_ListBox).Focuser.FocusController = new NullFocusController();
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Selects the first row when nothing is selected; otherwise it focuses the current main
		/// row and scrolls it into view.
		/// </summary>
		private void SelectFirstRow()
		{
			if (_ListBox.Controller.Rows != null && _ListBox.Controller.Rows.Count > 0)
			{
				if (_ListBox.SelectionModel.SelectedData == null)
				{
					// just select the first row providing it doesn;t blow away the selection
					_ListBox.SelectionModel.SelectedData = _ListBox.Controller.Rows[0].Data;
				}
				else
				{
					// get the mainrow
					ListBoxRow lRow = _ListBox.Controller.SelectionModel.MainRow;

					if (Focused)
					{
						// focus the row underneath
						lRow.Focused = true;
						lRow.Refresh();
						_FocusedRow = lRow;
					}

					// make sure it can be seen
					if (!lRow.FullyVisible)
					{
						_ListBox.ScrollUntilRowVisible(lRow.Data);
					}
				}
			}
		}
		#endregion

		#region Event handlers

		private void DropDownListEnabledChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
		{
			if (aNewValue != aOldValue)
			{
				// The focus ring only holds the control while it is both visible and enabled.
				if (!_DropDownList.Enabled)
				{
					FocusRing.Remove(this);
				}
				else
				{
					if (_DropDownList.Visible && _DropDownList.Enabled)
						FocusRing.Add(this);
				}
			}
		}

		private void DropDownListVisibleChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
		{
			if (aNewValue != aOldValue)
			{
				if (!_DropDownList.Visible)
				{
					FocusRing.Remove(this);
				}
				else
				{
					if (_DropDownList.Visible && _DropDownList.Enabled)
						FocusRing.Add(this);
				}
			}
		}

		private void PopupAfterShowHandler(Popup aPopup)
		{
			// The flag makes unhooking happen only once, so hiding twice cannot remove handlers
			// that were never added.
			_CommandKeyHooked = true;
			Keyboard.CommandKeys.Esc.KeyDown += new KeyDownDelegate(EscKeyDownHandler);
			Keyboard.CommandKeys.Enter.KeyDown += new KeyDownDelegate(EnterKeyDownHandler);

			// Made active so the arrow keys drive the list while it is open.
			FocusRing.ActiveController = this;

			// only mark the selected row as focused if the focus ring is active
			if (FocusRing.Active)
			{
				// The main row can be null when nothing is selected.
				_FocusedRow = _DropDownList.Controller.ListBox.Controller.SelectionModel.MainRow;

				if (_FocusedRow != null)
				{
					_FocusedRow.Focused = true;
					_FocusedRow.Refresh();

					if (!_FocusedRow.FullyVisible)
					{
						_ListBox.ScrollUntilRowVisible(_FocusedRow.Data);
					}
				}
			}
		}

		private void PopupAfterHideHandler(Popup aPopup)
		{
			if (_CommandKeyHooked)
			{
				_CommandKeyHooked = false;

				Keyboard.CommandKeys.Esc.KeyDown -= new KeyDownDelegate(EscKeyDownHandler);
				Keyboard.CommandKeys.Enter.KeyDown -= new KeyDownDelegate(EnterKeyDownHandler);
			}

			// The ring must still be active for the row to be unmarked here; Off also clears it
			// when focus leaves.
			if (FocusRing.Active)
			{
				if (_FocusedRow != null)
				{
					_FocusedRow.Focused = false;
				}
			}
		}

		private void MainRowChangedHandler(ListBoxRow aNewListBoxRow, ListBoxRow aOldListBoxRow)
		{
			// Moves the focus mark from the old main row to the new one only while focused and
			// open.
			if (Focused && _DropDownList.IsDisplayed)
			{
				if (aOldListBoxRow != null)
				{
					aOldListBoxRow.Focused = false;
					aOldListBoxRow.Refresh();
					_FocusedRow = null;
				}

				if (aNewListBoxRow != null)
				{
					aNewListBoxRow.Focused = true;
					aNewListBoxRow.Refresh();
					_FocusedRow = aNewListBoxRow;
				}
			}

			// if not visible, ensure visible
			if (_DropDownList.IsDisplayed && aNewListBoxRow != null && !aNewListBoxRow.FullyVisible)
			{
				// scroll until visible
				_ListBox.ScrollUntilRowVisible(aNewListBoxRow.Data);
			}
		}

		private void ListBoxAfterSetModelHandler()
		{
			if (Focused && _DropDownList.IsDisplayed)
			{
				SelectFirstRow();
			}
		}

		private void SpaceKeyDownHandler(Key aKey)
		{
			// Space only opens the popup; Enter accepts and Escape cancels while it is open.
			if (!_DropDownList.IsDisplayed)
				_DropDownList.Controller.ShowPopup();
		}

		private void EscKeyDownHandler(Key aKey)
		{
			if (_DropDownList.IsDisplayed)
				_DropDownList.Controller.CancelPopup();
		}

		private void EnterKeyDownHandler(Key aKey)
		{
			if (_DropDownList.IsDisplayed)
				_DropDownList.Controller.HidePopup();
		}

		#endregion

		#region Protected methods and properties

		/// <summary>
		/// Called when the control get's the focus - activates event handling.
		/// </summary>
		protected override void On()
		{
			// Space is listened for only while focused; Escape and Enter are hooked only while the
			// popup is open.
			Keyboard.Space.KeyDown += new KeyDownDelegate(SpaceKeyDownHandler);
			_DropDownList.Focuser.Focused = true;
		}

		/// <summary>
		/// Called when the control loses the focus - deactivates event handling.
		/// </summary>
		protected override void Off()
		{
			// Losing focus closes the popup and keeps the chosen row rather than cancelling.
			if (_DropDownList.IsDisplayed)
				_DropDownList.Controller.HidePopup();

			_DropDownList.Focuser.Focused = false;

			if (_FocusedRow != null)
			{
				_FocusedRow.Focused = false;
			}

			Keyboard.Space.KeyDown -= new KeyDownDelegate(SpaceKeyDownHandler);
		}

		/// <summary>
		/// Called when the control's form receives focus.
		/// </summary>
		public override void Attach(Form aForm)
		{
			// Each subscription here has a matching removal in Detach; both lists must change
			// together.
			_DropDownList.EnabledChanged += new ControlEnabledChangedDelegate(DropDownListEnabledChangedHandler);
			_DropDownList.VisibleChanged += new ControlVisibleChangedDelegate(DropDownListVisibleChangedHandler);
			_DropDownList.Controller.ListBox.Controller.SelectionModel.MainRowChanged += new ColonnadeMainRowChangedDelegate(MainRowChangedHandler);
			_DropDownList.Controller.ListBox.AfterSetModel += new ListBoxAfterSetModelDelegate(ListBoxAfterSetModelHandler);
			_DropDownList.Controller.Popup.Cycle.AfterHide += new PopupAfterHideDelegate(PopupAfterHideHandler);
			_DropDownList.Controller.Popup.Cycle.AfterShow += new PopupAfterShowDelegate(PopupAfterShowHandler);
		}


		/// <summary>
		/// Called when the control's form loses focus.
		/// </summary>
		public override void Detach(Form aForm)
		{
			_DropDownList.EnabledChanged -= new ControlEnabledChangedDelegate(DropDownListEnabledChangedHandler);
			_DropDownList.VisibleChanged -= new ControlVisibleChangedDelegate(DropDownListVisibleChangedHandler);
			_DropDownList.Controller.ListBox.Controller.SelectionModel.MainRowChanged -= new ColonnadeMainRowChangedDelegate(MainRowChangedHandler);
			_DropDownList.Controller.ListBox.AfterSetModel -= new ListBoxAfterSetModelDelegate(ListBoxAfterSetModelHandler);
			_DropDownList.Controller.Popup.Cycle.AfterHide -= new PopupAfterHideDelegate(PopupAfterHideHandler);
			_DropDownList.Controller.Popup.Cycle.AfterShow -= new PopupAfterShowDelegate(PopupAfterShowHandler);
		}

		/// <summary>
		/// Handles the navigation for the control when it's popup is showing. This
		/// turns off the regular arrow-key navigation for the popup.
		/// </summary>
		public override void Activate()
		{
			// The ring's arrow navigation is turned off so arrows move through the rows instead of
			// between controls.
			FocusRing.ArrowKeyNavigator.Enabled = false;
			_DropDownListNavigator = new ListBoxNavigator(_DropDownList.Controller.ListBox, Keyboard);
			_DropDownListNavigator.Enabled = true;
		}

		/// <summary>
		/// Re-enables the regular arrow-key navigation and deselects the control.
		/// </summary>
		public override void Deactivate()
		{
			FocusRing.ArrowKeyNavigator.Enabled = true;
			// Activate must have run first, otherwise the navigator is null here.
			_DropDownListNavigator.Enabled = false;
			_DropDownListNavigator = null;
			_DropDownList.Controller.Selected = false;
			_DropDownList.Refresh();
		}

		#endregion

		#region Protected member fields

		// pointer to owning control
		private DropDownList _DropDownList;

		private ListBoxNavigator _DropDownListNavigator;
		private ListBoxRow _FocusedRow;
		private ListBox _ListBox;
		private bool _CommandKeyHooked;

		#endregion
	}
}
