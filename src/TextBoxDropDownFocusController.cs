/*
 * Gives the drop-down a single stop in the form's focus ring: the inner text box and list box get
 * null focus controllers, so the ring sees only the outer control. Gaining focus starts editing
 * and marks the list's main row focused, and losing it ends editing. _SettingFocused keeps On and
 * Off from running again while they set the focuser's Focused flag. Attach and Detach add and
 * remove the same handlers, which keep this controller in the ring only while the control is
 * enabled and visible, send Tab through the ring, and keep the main row focused and in view. While
 * active, arrow keys move the list instead of the ring.
 */
namespace quavono
{
	/// <summary>
	/// Every control that wants to have keyboard focus, must have a FocusController.
	/// The FocusController (in conjunction with the Focuser) works with the Form's FocusRing to
	/// determine which control gets accepts the tab key to move the focus, via the Activate/
	/// Deactivate stuff.
	/// </summary>
	public class TextBoxDropDownFocusController : FocusController
	{
		private TextBoxDropDown _TextBoxDropDown;
		private TextBoxController _TextBoxController;
		private ListBox _ListBox;
		private bool _SettingFocused;
		private ListBoxNavigator _ListBoxNavigator;

		public TextBoxDropDownFocusController(TextBoxDropDownController aTextBoxDropDownController)
			: base(aTextBoxDropDownController.TextBoxDropDown)
		{
			_TextBoxDropDown = aTextBoxDropDownController.TextBoxDropDown;
			_TextBoxController = aTextBoxDropDownController.TextBox.Controller;
			_ListBox = aTextBoxDropDownController.ListBox;
			((IFocuser)_ListBox).Focuser.FocusController = new NullFocusController();
			((IFocuser)_TextBoxController.TextBox).Focuser.FocusController = new NullFocusController();
			// The navigator listens to the text box's keyboard, so arrow keys typed while editing
			// move the list selection once Activate enables it.
			_ListBoxNavigator = new ListBoxNavigator(_ListBox, _TextBoxController.Keyboard, true);
		}

		private void TextBoxDropDownEnabledChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
		{
			if (!aControl.Enabled)
			{
				this.FocusRing.Remove(this);
				((IPropertyChangedRefresher)_TextBoxDropDown).Refresher.Refresh();
			}
			else
			{
				this.FocusRing.Add(this);
			}
		}

		private void TextBoxDropDownVisibleChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
		{
			if (!aControl.Visible)
			{
				this.FocusRing.Remove(this);
				((IVisibleChangedRefresher)_TextBoxDropDown).Refresher.Refresh();
			}
			else
			{
				this.FocusRing.Add(this);
			}
		}

		/// <summary>
		/// Tab moves focus only when the windows text box does not accept tabs; the key is marked
		/// handled, the ring is made active if it was not, and Shift decides the direction.
		/// </summary>
		private void TabKeyDownHandler(Key aKey)
		{
			if (!((System.Windows.Forms.TextBoxBase)_TextBoxController.WindowsTextBox).AcceptsTab)
			{
				_TextBoxController.Keyboard.ControlKeyEventHandled = true;
				if (!this.FocusRing.Active)
				{
					this.FocusRing.Active = true;
				}
				FocusRingDirection lCycleDirection;
				if (_TextBoxController.Keyboard.Shift.IsDown)
				{
					lCycleDirection = FocusRingDirection.Backward;
				}
				else
				{
					lCycleDirection = FocusRingDirection.Forward;
				}
				this.FocusRing.Cycle(lCycleDirection);
			}
		}

		private void BeforeStartEditHandler(TextBox aTextBox)
		{
			// Any edit start, even one begun by a mouse click, makes this the ring's active
			// controller.
			this.FocusRing.ActiveController = this;
		}

		private void AfterEndEditHandler(TextBox aTextBox)
		{
			// NOP
		}

		/// <summary>
		/// Row focus follows the main row only while this control has focus, but a new row is
		/// scrolled into view in either case.
		/// </summary>
		private void MainRowChangedHandler(ListBoxRow aNewListBoxRow, ListBoxRow aOldListBoxRow)
		{
			if (this.Focused)
			{
				if (aOldListBoxRow != null)
				{
					aOldListBoxRow.Focused = false;
				}
				if (aNewListBoxRow != null)
				{
					aNewListBoxRow.Focused = true;
				}
			}
			if (aNewListBoxRow != null && !aNewListBoxRow.FullyVisible)
			{
				_TextBoxDropDown.Controller.ListBox.ScrollUntilRowVisible(aNewListBoxRow.Data);
			}
		}

		private void SpaceKeyDownHandler(Key aKey)
		{
			if (_TextBoxDropDown.Focuser.Focused)
			{
				// Space starts editing only when the outer control is focused.
				_TextBoxDropDown.Controller.StartEdit();
			}
		}

		protected override void On()
		{
			// The guard covers the whole body because setting Focused below can call back into On
			// or Off.
			if (!_SettingFocused)
			{
				_SettingFocused = true;
				if (_ListBox.Controller.SelectionModel.MainRow != null)
				{
					_ListBox.Controller.SelectionModel.MainRow.Focused = true;
				}
				if (!_TextBoxController.Editing && !_TextBoxController.StartingEdit)
				{
					_TextBoxController.StartEdit();
				}
				// The space handler is added here and removed in Off, so space starts editing only
				// between focus gain and focus loss.
				this.Keyboard.Space.KeyDown += new KeyDownDelegate(SpaceKeyDownHandler);
				try
				{
					_TextBoxDropDown.Focuser.Focused = true;
				}
				finally
				{
					_SettingFocused = false;
				}
			}
		}

		protected override void Off()
		{
			if (!_SettingFocused)
			{
				_SettingFocused = true;
				// EndingEdit is checked so an edit that is already ending is not ended a second
				// time.
				if (_TextBoxController.Editing && !_TextBoxController.EndingEdit)
				{
					_TextBoxController.EndEdit();
				}
				this.Keyboard.Space.KeyDown -= new KeyDownDelegate(SpaceKeyDownHandler);
				try
				{
					_TextBoxDropDown.Focuser.Focused = false;
				}
				finally
				{
					_SettingFocused = false;
				}
			}
		}

		public override void Activate()
		{
			this.FocusRing.ArrowKeyNavigator.Enabled = false;
			_ListBoxNavigator.Enabled = true;
		}

		/// <summary>
		/// Hands arrow keys back to the ring and clears SelectedComplete, which also refreshes the
		/// outer control.
		/// </summary>
		public override void Deactivate()
		{
			this.FocusRing.ArrowKeyNavigator.Enabled = true;
			_ListBoxNavigator.Enabled = false;
			_TextBoxDropDown.Controller.SelectedComplete = false;
			_TextBoxDropDown.Refresh();
		}

		/// <summary>
		/// Detach removes each handler added here, so the two must be changed together.
		/// </summary>
		public override void Attach(Form aForm)
		{
			_TextBoxController.Keyboard.Tab.KeyDown += new KeyDownDelegate(TabKeyDownHandler);
			_TextBoxDropDown.EnabledChanged += new ControlEnabledChangedDelegate(
				TextBoxDropDownEnabledChangedHandler);
			_TextBoxDropDown.VisibleChanged += new ControlVisibleChangedDelegate(
				TextBoxDropDownVisibleChangedHandler);
			_TextBoxController.BeforeStartEdit += new TextBoxBeforeStartEditDelegate(
				BeforeStartEditHandler);
			_TextBoxController.AfterEndEdit += new TextBoxAfterEndEditDelegate(AfterEndEditHandler);
			_ListBox.Controller.SelectionModel.MainRowChanged += new ColonnadeMainRowChangedDelegate(
				MainRowChangedHandler);
		}

		public override void Detach(Form aForm)
		{
			_TextBoxController.Keyboard.Tab.KeyDown -= new KeyDownDelegate(TabKeyDownHandler);
			_TextBoxDropDown.EnabledChanged -= new ControlEnabledChangedDelegate(
				TextBoxDropDownEnabledChangedHandler);
			_TextBoxDropDown.VisibleChanged -= new ControlVisibleChangedDelegate(
				TextBoxDropDownVisibleChangedHandler);
			_TextBoxController.BeforeStartEdit -= new TextBoxBeforeStartEditDelegate(
				BeforeStartEditHandler);
			_TextBoxController.AfterEndEdit -= new TextBoxAfterEndEditDelegate(AfterEndEditHandler);
			_ListBox.Controller.SelectionModel.MainRowChanged -= new ColonnadeMainRowChangedDelegate(
				MainRowChangedHandler);
		}
	}
}
