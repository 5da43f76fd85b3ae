/*
 * Builds and wires the parts of a text box drop-down: an inner text box, a drop-down button, a
 * lens over both, a popup holding a list box, a shadow and a trigger that shows and hides the
 * popup. The constructor runs creation, positioning and event hooking in that order, because
 * positioning reads the bounds of the created parts and the handlers reach into them. Most change
 * events from the outer control, its texter, the popup and the list box are turned into a bot type
 * and run through GoBotGo. _ActiveBot guards against re-entry, so changes a running bot makes do
 * not start another bot. Starting, ending and cancelling an edit show or hide the button, save or
 * restore the list selection, and raise AfterEndEdit.
 */
namespace quavono
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;


	/// <summary>
	/// All the logic for the TextBoxDropDownControl. It is meant to keep the logic separate from the main control,
	/// but its closely coupled to the TextBoxDropDownControl. It knows the name of ALL of the TextBoxDropDownControl's members.
	/// </summary>
	public class TextBoxDropDownController
	{
		private TextBoxDropDown _TextBoxDropDown;
		private TextBox _TextBox;
		private DropDownButton _DropDownButton;
		private DropDownLens _DropDownLens;
		private DropDownPopup _Popup;
		private TextBoxDropDownTrigger _Trigger;
		private ListBox _ListBox;
		private ControlShadow _Shadow;
		/// <summary>
		/// List selection captured when editing starts and put back on cancel; it is set to null
		/// whenever the list model is replaced or reports a change, so a cancel never restores data
		/// from an older model.
		/// </summary>
		private object _SavedSelectedData;
		private bool _SelectedComplete;
		/// <summary>
		/// True only between the popup's BeforeShow and AfterShow; in that window the inner text
		/// box's own popup is refused permission to hide.
		/// </summary>
		private bool _ShowingPopup;
		/// <summary>
		/// Text box text recorded right after BeforeValidate ran the validate bot; AfterValidate
		/// compares against it to decide whether to validate again.
		/// </summary>
		private string _ValidatedText;
		/// <summary>
		/// Non-null while a bot runs; each place that starts a bot checks it first, and a request
		/// made while it is set is dropped, not queued.
		/// </summary>
		private TextBoxDropDownBot _ActiveBot;
		private TextBoxDropDownShadowController _ShadowController;
		private TextBoxDropDownControllerTextChangedDelegate _TextChangedDelegate;
		private TextBoxDropDownControllerAfterEndEditDelegate _AfterEndEditDelegate;

		public TextBoxDropDownController(TextBoxDropDown aTextBoxDropDown)
		{
			_TextBoxDropDown = aTextBoxDropDown;

			// Order matters: PositionControls reads the bounds of the parts CreateControls makes,
			// and the handlers hooked last use both.
			CreateControls();
			PositionControls();
			HookEvents();

			((IFocuser)_TextBoxDropDown).Focuser.FocusController = new TextBoxDropDownFocusController(this);
		}

		private void CreateControls()
		{
			_TextBox = new TextBox();
			_TextBox.Parent = _TextBoxDropDown;
			_TextBox.TypeAhead = false;
			_TextBox.Controller.Popup.ShowShadow = false;
			// The inner text box paints nothing itself; its label's text is drawn by a painter
			// bound to the outer control below.
			_TextBox.Painter = new NullPainter();
			_TextBox.AutoRefresh = false;
			// These are only starting copies of the outer control's settings; the minimum-size
			// handlers later push new values straight through, while font, alignment and wrap
			// changes go through bots.
			_TextBox.EditOffset.AsPoint = TackleBox.Sizes.TextBoxDropDownEditOffset;
			_TextBox.TextAlignment = _TextBoxDropDown.TextAlignment;
			_TextBox.TextWrap = _TextBoxDropDown.TextWrap;
			_TextBox.Font = _TextBoxDropDown.Font;
			_TextBox.AutoSize.MinimumHeight = _TextBoxDropDown.AutoSize.MinimumHeight;
			_TextBox.AutoSize.MinimumWidth = _TextBoxDropDown.AutoSize.MinimumWidth;
			_TextBox.Controller.Label.Controller.LineLimit = 1;
			((ITextControl)_TextBox.Controller.Label).TextControl.Painter = new TextBoxDropDownTextControlPainter(_TextBoxDropDown);

			_DropDownButton = new DropDownButton();
			_DropDownButton.Parent = _TextBoxDropDown;

			_Popup = new DropDownPopup(_TextBoxDropDown);
			_Popup.TriggeringControl = _TextBoxDropDown;

			// The lens covers the text box and button together, and the popup later takes its size
			// from it.
			_DropDownLens = new DropDownLens(new Control[] {_TextBox, _DropDownButton});
			_DropDownLens.Parent = _TextBoxDropDown;
			_Shadow = new ControlShadow(_TextBoxDropDown);
			_Shadow.LinkedPopup = _Popup;

			_Trigger = new TextBoxDropDownTrigger(_TextBoxDropDown, (Popup)_Popup, (Control)_DropDownButton,
				(Control)_TextBox);
			// The list box lives inside the popup, so it is shown and hidden with it.
			_ListBox = new ListBox();
			_ListBox.Parent = _Popup;
			_ListBox.ScrollBox.Style = ScrollBarStyles.Small;
			_ListBox.AutoRefresh = false;

			_ListBox.TextAlignment.Horizontal.Left = true;
			_ListBox.TextAlignment.Vertical.Center = true;
			// The shadow controller is given both the drop-down popup and the inner text box's
			// popup.
			_ShadowController = new TextBoxDropDownShadowController(_Shadow, _Popup, _TextBox.Controller.Popup);
		}

		private void PositionControls()
		{
			_TextBox.Margins = _TextBoxDropDown.Margins;
			_TextBox.Bounds.Height = TackleBox.Sizes.DropDownButtonHeight;
			// Width is the text box's right edge plus the button's width: with the text box's
			// right edge at 100 and a 17-wide button, the control is 117 wide and the button's
			// left edge is 100.
			_TextBoxDropDown.Bounds.Width = _TextBox.Bounds.Right + _DropDownButton.Bounds.Width;
			_TextBoxDropDown.Bounds.Height = _TextBox.Bounds.Height;
			_DropDownButton.Bounds.Left = _TextBox.Bounds.Right;
			_DropDownButton.Bounds.Height = _TextBox.Bounds.Height;
			_DropDownLens.Bounds.Size = _TextBoxDropDown.Bounds.Size;
			_Popup.Bounds.Size = _DropDownLens.Bounds.Size;
			_Popup.VerticalOffset = 1;
			// The list is inset 1 pixel on each side of the popup: a 120 by 60 popup gives a list
			// at (1,1) sized 118 by 58.
			_ListBox.Bounds.Left = 1;
			_ListBox.Bounds.Top = 1;
			_ListBox.Bounds.Width = _Popup.Bounds.Width - 2;
			_ListBox.Bounds.Height = _Popup.Bounds.Height - 2;
		}

		/// <summary>
		/// All these subscriptions stay for the controller's life; the only handler this class ever
		/// unsubscribes is the list model's Changed handler, which is moved whenever the model is
		/// replaced.
		/// </summary>
		private void HookEvents()
		{
			_TextBoxDropDown.Bounds.AfterLocationChanged += new BoundsAfterLocationChangedDelegate(
				TextBoxDropDownAfterLocationChangeHandler);
			_TextBoxDropDown.Bounds.BeforeSizeChanged += new BoundsBeforeSizeChangedDelegate(
				TextBoxDropDownBeforeSizeChangeHandler);
			((IColorizer)_TextBoxDropDown).Colorizer.AfterChanged += new ColorizerAfterColorsChangedDelegate(
				TextBoxDropDownAfterColorsChangedHandler);
			_TextBoxDropDown.EnabledChanged += new ControlEnabledChangedDelegate(
				TextBoxDropDownEnabledChangedHandler);
			_TextBoxDropDown.VisibleChanged += new ControlVisibleChangedDelegate(
				TextBoxDropDownVisibleChangedHandler);
			_TextBoxDropDown.BeforeFormChanged += new ControlBeforeFormChangedDelegate(
				TextBoxDropDownBeforeFormChangedHandler);

			_TextBox.Controller.BeforeStartEdit += new TextBoxBeforeStartEditDelegate(
				TextBoxBeforeStartEditHandler);
			_TextBox.Controller.AfterEndEdit += new TextBoxAfterEndEditDelegate(
				TextBoxAfterEndEditHandler);
			_TextBox.Controller.AfterCancelEdit += new TextBoxAfterCancelEditDelegate(
				TextBoxAfterCancelEditHandler);
			_TextBox.Controller.TextChanged += new TextBoxTextChangedDelegate(TextBoxTextChangedHandler);
			_TextBox.Controller.Popup.Cycle.AllowHide += new PopupAllowHideDelegate(TextBoxPopupAllowHideHandler);

			Texter t = ((ITexter)_TextBoxDropDown).Texter;
			t.AutoSize.AutoHeightChanged +=
				new AutoSizeAutoHeightChangedDelegate(TextBoxDropDownAutoHeightChangedHandler);
			t.AutoSize.AutoWidthChanged +=
				new AutoSizeAutoWidthChangedDelegate(TextBoxDropDownAutoWidthChangedHandler);
			t.AutoSize.MinimumHeightChanged +=
				new AutoSizeMinimumHeightChangedDelegate(TextBoxDropDownMinimumHeightChangedHandler);
			t.AutoSize.MinimumWidthChanged +=
				new AutoSizeMinimumWidthChangedDelegate(TextBoxDropDownMinimumWidthChangedHandler);
			t.FontChanged += new TexterFontChangedDelegate(TextBoxDropDownFontChangedHandler);
			t.MarginsChanged += new TexterMarginsChangedDelegate(TextBoxDropDownMarginsChangedHandler);
			t.TextChanged += new TexterTextChangedDelegate(TextBoxDropDownTextChangedHandler);
			t.TextAlignmentChanged +=
				new TexterTextAlignmentChangedDelegate(TextBoxDropDownTextAlignmentChangedHandler);
			t.TextWrapChanged += new TexterTextWrapChangedDelegate(TextBoxDropDownTextWrapChangedHandler);

			_Popup.Cycle.BeforeShow += new PopupBeforeShowDelegate(PopupBeforeShowHandler);
			_Popup.Cycle.AfterShow += new PopupAfterShowDelegate(PopupAfterShowHandler);
			_Popup.Cycle.AfterHide += new PopupAfterHideDelegate(PopupAfterHideHandler);
			_Popup.Bounds.BeforeSizeChanged += new BoundsBeforeSizeChangedDelegate(PopupBeforeSizeChangedHandler);

			_ListBox.SelectionModel.Changed += new ListBoxSelectionChangedDelegate(
				ListBoxSelectionChangedHandler);
			_ListBox.BeforeSetModel += new ListBoxBeforeSetModelDelegate(ListBoxBeforeSetModelHandler);
			_ListBox.AfterSetModel += new ListBoxAfterSetModelDelegate(ListBoxAfterSetModelHandler);
			_ListBox.RowClick += new ListBoxRowClickDelegate(ListBoxRowClickHandler);
			_ListBox.RowHeightChanged += new ListBoxRowHeightChangedDelegate(ListBoxRowHeightChangedHandler);
		}

		/// <summary>
		/// Creates a new bot of the given type by reflection and runs it synchronously with this
		/// controller, but only when no bot is running. The type must derive from
		/// TextBoxDropDownBot and have a public parameterless constructor, or the creation or the
		/// cast throws.
		/// </summary>
		private void GoBotGo(System.Type aBotType)
		{
			if (_ActiveBot == null)
			{
				_ActiveBot = (TextBoxDropDownBot)System.Activator.CreateInstance(aBotType);
				_ActiveBot.Go(this);
				// Cleared after Go returns so that later events can start bots again.
				_ActiveBot = null;
			}
		}

		/// <summary>
		/// While the drop-down popup is being shown, the inner text box's own popup may not hide
		/// and any other popup is allowed to; outside that window the answer is left as the caller
		/// gave it.
		/// </summary>
		private void TextBoxPopupAllowHideHandler(Popup aPopup, ref bool aAllowHidePopup)
		{
			if (_ShowingPopup)
			{
				aAllowHidePopup = aPopup != _TextBox.Controller.Popup;
			}
		}

		private void PopupBeforeShowHandler(Popup aPopup)
		{
			_ShowingPopup = true;
			// Opening the popup always puts the text box into editing first, which also shows the
			// button and registers it with the popup overlay.
			if (!_TextBox.Controller.Editing)
			{
				_TextBox.Controller.StartEdit();
			}
			// Scrolls the current selection into view before the popup appears; with nothing
			// selected the list keeps its scroll position, which hiding resets to the top.
			if (_ListBox.SelectionModel.SelectedData != null)
			{
				_ListBox.ScrollToRow(_ListBox.SelectionModel.SelectedData);
			}
		}

		private void PopupAfterShowHandler(Popup aPopup)
		{
			_ShowingPopup = false;
			((IBoundsChangedRefresher)_Popup).Refresher.Enabled = true;
		}

		private void PopupAfterHideHandler(Popup aPopup)
		{
			((IBoundsChangedRefresher)_Popup).Refresher.Enabled = false;
			_ListBox.ScrollBox.VirtualScrollPosition = new Point(0, 0);
		}

		/// <summary>
		/// Calls the bot directly instead of through GoBotGo because this bot needs the new size;
		/// the _ActiveBot guard still stops size changes the bot makes from starting it again.
		/// </summary>
		private void PopupBeforeSizeChangedHandler(Bounds aBounds, Size aNewSize, Size aOldSize, Size aDelta)
		{
			if (_ActiveBot == null)
			{
				// Prevent cycles:
				TextBoxDropDownPopupSizeChangeBot PopupSizeChangeBot;
				PopupSizeChangeBot = new TextBoxDropDownPopupSizeChangeBot();
				_ActiveBot = PopupSizeChangeBot;
				PopupSizeChangeBot.Go(this, aNewSize);
				_ActiveBot = null;
			}
		}

		private void TextBoxDropDownBeforeFormChangedHandler(Control aControl, Form aNewForm, Form aOldForm)
		{
			// Editing is cancelled before a move to another form, because the edit handlers
			// register and unregister the button through the current form's popup overlay.
			if (_TextBox.Controller.Editing)
			{
				_TextBox.Controller.CancelEdit();
			}
		}

		private void TextBoxDropDownAfterColorsChangedHandler()
		{
			_TextBoxDropDown.Refresh();
			// IsDisplayed follows the button, which is shown only while editing, so the popup is
			// refreshed only during an edit.
			if (IsDisplayed)
			{
				_Popup.Refresh();
			}
		}

		private void TextBoxDropDownEnabledChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
		{
			if (aNewValue != aOldValue)
			{
				// A disabled control cannot keep its popup open.
				if (!_TextBoxDropDown.Enabled && _Popup.IsDisplayed)
				{
					HidePopup();
				}
				_TextBoxDropDown.Refresh();
			}
		}

		private void TextBoxDropDownVisibleChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
		{
			// Skipped when the value did not change or the control has no form yet.
			if (aNewValue != aOldValue && _TextBoxDropDown.Form != null)
			{
				var lPaintDeck = _TextBoxDropDown.PaintDeck;
				// Cache mode wraps the end-edit and refresh below, and the finally ends it even if
				// either step throws.
				lPaintDeck.StartCacheMode();
				try
				{
					if (_TextBox.Controller.Editing && !aControl.Visible)
					{
						_TextBox.Controller.EndEdit();
					}
					var lVisibleChangedRefresher = ((IVisibleChangedRefresher)_TextBoxDropDown).Refresher;
					var lOldEnabled = lVisibleChangedRefresher.Enabled;
					// Forces one refresh whatever the refresher's own setting, then restores that
					// setting.
					lVisibleChangedRefresher.Enabled = true;
					lVisibleChangedRefresher.Refresh();
					lVisibleChangedRefresher.Enabled = lOldEnabled;
				}
				finally
				{
					lPaintDeck.EndCacheMode();
				}
			}
		}

		private void TextBoxBeforeStartEditHandler(TextBox aTextBox)
		{
			// Registers the button with the form's popup overlay for the length of the edit; both
			// end and cancel remove it again.
			_TextBoxDropDown.Form.PopupOverlay.Controller.MouseDownContainsTunnel.Add(_DropDownButton);
			_SavedSelectedData = _ListBox.SelectionModel.SelectedData;
			_DropDownButton.Displayed = true;
			_DropDownLens.BeforeTextBoxDropDown();
		}

		/// <summary>
		/// Undoes what starting the edit set up, then raises AfterEndEdit last, once the popup is
		/// hidden and the lens restored.
		/// </summary>
		private void TextBoxAfterEndEditHandler(TextBox aTextBox)
		{
			_TextBoxDropDown.Form.PopupOverlay.Controller.MouseDownContainsTunnel.Remove(_DropDownButton);
			_DropDownButton.Displayed = false;
			if (_Popup.IsDisplayed)
			{
				HidePopup();
			}
			_TextBox.AutoRefresh = false;
			_DropDownLens.AfterTextBoxDropDown();
			TriggerAfterEndEdit();
		}

		/// <summary>
		/// Mirrors the end-edit cleanup but raises no event; it puts back the selection saved at
		/// start. If nothing was saved, or the model changed since, the current selection is left
		/// as it is.
		/// </summary>
		private void TextBoxAfterCancelEditHandler(TextBox aTextBox)
		{
			_TextBoxDropDown.Form.PopupOverlay.Controller.MouseDownContainsTunnel.Remove(_DropDownButton);
			_DropDownButton.Displayed = false;
			if (_Popup.IsDisplayed)
			{
				HidePopup();
			}
			_TextBox.AutoRefresh = false;
			_DropDownLens.AfterTextBoxDropDown();
			if (_SavedSelectedData != null)
			{
				ListBox.SelectionModel.SelectedData = _SavedSelectedData;
			}
		}

		private void TextBoxTextChangedHandler(TextBox aTextBox, string aNewText)
		{
			// Text that bots write into the text box does not raise TextChanged; only changes made
			// while no bot runs do.
			if (_ActiveBot == null)
			{
				TriggerTextChanged();
			}
		}

		private void TextBoxDropDownAfterLocationChangeHandler(Bounds aBounds, Point aNewLocation,
			Point aOldLocation, Point aDelta)
		{
			GoBotGo(typeof(TextBoxDropDownLocationBot));
		}

		private void TextBoxDropDownBeforeSizeChangeHandler(Bounds aBounds, Size aNewSize, Size aOldSize,
			Size aDelta)
		{
			// The delta picks the bot: (10,5) gives the size bot, (10,0) the width bot, (0,5) the
			// height bot, and (0,0) none, so no bot runs. Each type must derive from
			// TextBoxDropDownSizeBaseBot for the cast below.
			System.Type lBotType = null;
			if (aDelta.Width != 0 && aDelta.Height != 0)
			{
				lBotType = typeof(TextBoxDropDownSizeBot);
			}
			else
			{
				if (aDelta.Width != 0)
				{
					lBotType = typeof(TextBoxDropDownWidthBot);
				}
				else
				{
					if (aDelta.Height != 0)
					{
						lBotType = typeof(TextBoxDropDownHeightBot);
					}
				}
			}
			if (_ActiveBot == null && lBotType != null)
			{
				// Prevent cycles:
				TextBoxDropDownSizeBaseBot lSizeBot;
				lSizeBot = (TextBoxDropDownSizeBaseBot)System.Activator.CreateInstance(lBotType);
				_ActiveBot = lSizeBot;
				lSizeBot.Go(this, aNewSize);
				_ActiveBot = null;
			}
		}

		private void TextBoxDropDownAutoHeightChangedHandler(AutoSize aAutoSize, bool aNewValue,
			bool aOldValue)
		{
			// Only switching auto height on runs a bot; switching it off leaves the current
			// height.
			if (aNewValue)
			{
				GoBotGo(typeof(TextBoxDropDownAutoHeightBot));
			}
		}

		private void TextBoxDropDownAutoWidthChangedHandler(AutoSize aAutoSize, bool aNewValue, bool aOldValue)
		{
			if (aNewValue)
			{
				GoBotGo(typeof(TextBoxDropDownAutoWidthBot));
			}
		}

		private void TextBoxDropDownMinimumHeightChangedHandler(AutoSize aAutoSize, int aNewValue,
			int aOldValue)
		{
			// Minimum sizes are copied straight to the inner text box without a bot.
			_TextBox.AutoSize.MinimumHeight = aNewValue;
		}

		private void TextBoxDropDownMinimumWidthChangedHandler(AutoSize aAutoSize, int aNewValue, int aOldValue)
		{
			_TextBox.AutoSize.MinimumWidth = aNewValue;
		}

		private void TextBoxDropDownFontChangedHandler()
		{
			GoBotGo(typeof(TextBoxDropDownFontBot));
		}

		private void TextBoxDropDownMarginsChangedHandler()
		{
			GoBotGo(typeof(TextBoxDropDownMarginsBot));
		}

		private void TextBoxDropDownTextChangedHandler()
		{
			GoBotGo(typeof(TextBoxDropDownTextBot));
		}

		private void TextBoxDropDownTextAlignmentChangedHandler()
		{
			GoBotGo(typeof(TextBoxDropDownTextAlignmentBot));
		}

		private void TextBoxDropDownTextWrapChangedHandler()
		{
			GoBotGo(typeof(TextBoxDropDownTextWrapBot));
		}

		private void ListBoxBeforeSetModelHandler()
		{
			// Unhooks the old model before it is replaced; together with the after-set handler,
			// only the current model reports changes here.
			if (_ListBox.Model != null)
			{
				_ListBox.Model.Changed -= new ListBoxModelChangedDelegate(ListBoxModelChangedHandler);
			}
		}

		private void ListBoxModelChangedHandler()
		{
			// The saved selection is dropped so that a later cancel does not restore data from
			// before the change.
			_SavedSelectedData = null;
			GoBotGo(typeof(TextBoxDropDownSetModelBot));
		}

		private void ListBoxAfterSetModelHandler()
		{
			GoBotGo(typeof(TextBoxDropDownSetModelBot));
			_SavedSelectedData = null;
			if (_ListBox.Model != null)
			{
				_ListBox.Model.Changed += new ListBoxModelChangedDelegate(ListBoxModelChangedHandler);
			}
		}

		private void ListBoxRowHeightChangedHandler()
		{
			GoBotGo(typeof(TextBoxDropDownListBoxRowHeightBot));
		}

		private void ListBoxRowClickHandler(ListBoxRow aListBoxRow)
		{
			// Clicking a row ends the edit through the outer control's controller, which keeps the
			// clicked selection instead of restoring the saved one.
			_TextBoxDropDown.Controller.EndEdit();
		}

		private void ListBoxSelectionChangedHandler(ListBox aListBox)
		{
			GoBotGo(typeof(TextBoxDropDownSelectionBot));
		}

		public void AllowEditChanged(bool aAllowEdit)
		{
			_TextBox.AllowEdit = aAllowEdit;
		}

		/// <summary>
		/// These public notifications come from the outer control when one of its settings changes;
		/// each runs the matching bot through the same guard.
		/// </summary>
		public void AutoCompleteChanged()
		{
			GoBotGo(typeof(TextBoxDropDownAutoCompleteBot));
		}

		public void AutoWidthPopupChanged()
		{
			GoBotGo(typeof(TextBoxDropDownAutoWidthPopupBot));
		}

		public void DropDownCountChanged()
		{
			GoBotGo(typeof(TextBoxDropDownDropDownCountBot));
		}

		public void RowHeightChanged()
		{
			GoBotGo(typeof(TextBoxDropDownRowHeightBot));
		}

		/// <summary>
		/// The validate bot may rewrite aText; afterwards the text box text is recorded so
		/// AfterValidate can tell whether it changed.
		/// </summary>
		public void BeforeValidate(ref string aText)
		{
			if (_ActiveBot == null)
			{
				TextBoxDropDownValidateBot ValidateBot;
				ValidateBot = new TextBoxDropDownValidateBot();
				_ActiveBot = ValidateBot;
				ValidateBot.Go(this, ref aText);
				_ValidatedText = _TextBox.Text;
				_ActiveBot = null;
			}
		}

		public void AfterValidate(ref string aText)
		{
			// Validation runs again only if the text box text moved since BeforeValidate: recorded
			// "abc" and now "abd" validates again, while an unchanged "abc" is skipped.
			if (_ActiveBot == null && _ValidatedText != _TextBox.Text)
			{
				TextBoxDropDownValidateBot ValidateBot;
				ValidateBot = new TextBoxDropDownValidateBot();
				_ActiveBot = ValidateBot;
				ValidateBot.Go(this, ref aText);
				_ActiveBot = null;
			}
		}

		public void ShowPopup()
		{
			_Trigger.Show();
		}

		public void HidePopup()
		{
			_Trigger.Hide();
		}

		public void StartEdit()
		{
			_TextBox.StartEdit();
		}

		public void CancelEdit()
		{
			_TextBox.CancelEdit();
		}

		public void EndEdit()
		{
			_TextBox.EndEdit();
		}

		public DropDownButton DropDownButton
		{
			get
			{
				return _DropDownButton;
			}
		}

		public DropDownLens DropDownLens
		{
			get
			{
				return _DropDownLens;
			}
		}

		/// <summary>
		/// True while the button is shown, that is from the start of an edit to its end or cancel,
		/// whether or not the popup is open.
		/// </summary>
		public bool IsDisplayed
		{
			get
			{
				return _DropDownButton.Displayed;
			}
		}

		public ListBox ListBox
		{
			get
			{
				return _ListBox;
			}
		}

		public DropDownPopup Popup
		{
			get
			{
				return _Popup;
			}
		}

		public bool SelectedComplete
		{
			// Every set refreshes the outer control, even when the value does not change.
			set
			{
				_SelectedComplete = value;
				_TextBoxDropDown.Refresh();
			}
			get
			{
				return _SelectedComplete;
			}
		}

		public ControlShadow Shadow
		{
			get
			{
				return _Shadow;
			}
		}

		public TextBoxDropDownShadowController ShadowController
		{
			get
			{
				return _ShadowController;
			}
		}

		public string Text
		{
			get
			{
				return _TextBox.Text;
			}
		}

		public TextBox TextBox
		{
			get
			{
				return _TextBox;
			}
		}

		public TextBoxDropDown TextBoxDropDown
		{
			get
			{
				return _TextBoxDropDown;
			}
		}

		/// <summary>
		/// Raises TextChanged to all subscribers; does nothing when there are none.
		/// </summary>
		public void TriggerTextChanged()
		{
			if (_TextChangedDelegate != null)
			{
				_TextChangedDelegate();
			}
		}

		/// <summary>
		/// Subscribers are combined into the single delegate field through Delegator, and
		/// TriggerTextChanged calls them.
		/// </summary>
		public event TextBoxDropDownControllerTextChangedDelegate TextChanged
		{
			add
			{
				_TextChangedDelegate = (TextBoxDropDownControllerTextChangedDelegate)
					Delegator.Add(_TextChangedDelegate, value);
			}
			remove
			{
				_TextChangedDelegate = (TextBoxDropDownControllerTextChangedDelegate)
					Delegator.Remove(_TextChangedDelegate, value);
			}
		}

		/// <summary>
		/// Raised from the end-edit handler after the popup is hidden, and not on cancel.
		/// </summary>
		public void TriggerAfterEndEdit()
		{
			if (_AfterEndEditDelegate != null)
			{
				_AfterEndEditDelegate();
			}
		}

		public event TextBoxDropDownControllerAfterEndEditDelegate AfterEndEdit
		{
			add
			{
				_AfterEndEditDelegate = (TextBoxDropDownControllerAfterEndEditDelegate)
					Delegator.Add(_AfterEndEditDelegate, value);
			}
			remove
			{
				_AfterEndEditDelegate = (TextBoxDropDownControllerAfterEndEditDelegate)
					Delegator.Remove(_AfterEndEditDelegate, value);
			}
		}
	}
}
