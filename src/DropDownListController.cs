#region Using directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace quavono
{
	/// <summary>
	/// The <c>DropDownListController</c> class controls the behaviour of the DropDownList control.
	/// </summary>
	public class DropDownListController
	{
		#region Constructors

		/// <summary>
		/// Creates a new instance of the <c>DropDownListController</c> class.
		/// </summary>
		public DropDownListController(DropDownList aDropDownList)
		{
			// The owner is stored first because every creation and positioning step reads it.
			_DropDownList = aDropDownList;

			// Children must exist before positioning, and both must be done before hooking, so no
			// size events fire into half-built state.
			CreateControls();
			PositionControls();

			HookDropDownList();
		}

		private void HookDropDownList()
		{
			_DropDownList.AutoSize.AutoHeightChanged += new AutoSizeAutoHeightChangedDelegate(AutoSizeAutoHeightChangedHandler);
			_DropDownList.AutoSize.AutoWidthChanged += new AutoSizeAutoWidthChangedDelegate(AutoSizeAutoWidthChangedHandler);
			_DropDownList.AutoSize.MinimumHeightChanged += new AutoSizeMinimumHeightChangedDelegate(AutoSizeMinimumHeightChangedHandler);
			_DropDownList.AutoSize.MinimumWidthChanged += new AutoSizeMinimumWidthChangedDelegate(AutoSizeMinimumWidthChangedHandler);
			_DropDownList.Bounds.AfterLocationChanged += new BoundsAfterLocationChangedDelegate(AfterLocationChangedHandler);
			_DropDownList.Bounds.AfterSizeChanged += new BoundsAfterSizeChangedDelegate(AfterSizeChangedHandler);
			((IColorizer)_DropDownList).Colorizer.AfterChanged += new ColorizerAfterColorsChangedDelegate(AfterColorsChangedHandler);
			_DropDownList.EnabledChanged += new ControlEnabledChangedDelegate(EnabledChangedHandler);
			_DropDownList.Focuser.BeforeFocusedChanged += new FocusedChangedDelegate(BeforeFocusChangedHandler);
			_DropDownList.VisibleChanged += new ControlVisibleChangedDelegate(VisibleChangedHandler);
		}

		#endregion

		#region Public properties

		/// <summary>
		/// The button that shows and hides the list of values.
		/// </summary>
		public DropDownButton DropDownButton
		{
			get
			{
				return _DropDownButton;
			}
		}

		/// <summary>
		/// The control lens containing the label and the drop down button.
		/// </summary>
		public DropDownLens DropDownLens
		{
			get
			{
				return _DropDownLens;
			}
		}

		/// <summary>
		/// Returns <c>true</c> if the list of values is currently showing.
		/// </summary>
		public bool IsDisplayed
		{
			get
			{
				return _DropDownButton.Displayed;
			}
		}

		/// <summary>
		/// The control popup that hosts the list box.
		/// </summary>
		public DropDownPopup Popup
		{
			get
			{
				return _Popup;
			}
		}

		/// <summary>
		/// The control shadow under the popup.
		/// </summary>
		public ControlShadow Shadow
		{
			get
			{
				return _Shadow;
			}
		}

		/// <summary>
		/// The label that displays the text of the currently selected row.
		/// </summary>
		public Label Label
		{
			get
			{
				return _Label;
			}
		}

		/// <summary>
		/// The list box is where the actual selection takes place.
		/// </summary>
		public ListBox ListBox
		{
			get
			{
				return _ListBox;
			}
		}

		/// <summary>
		/// Sets or returns the value of the <c>Selected</c> property of the drop down button and therefore the title lens. This method exists
		/// primarily for the drop down list focus controller to be able to deal with activation and deactivation of the drop down list.
		/// </summary>
		public bool Selected
		{
			get
			{
				return _Selected;
			}

			set
			{
				_Selected = value;
				_DropDownButton.Selected = _Selected;
			}
		}
		#endregion

		#region Protected methods

		/// <summary>
		/// The label and the button share the control's area and are drawn through the lens; the
		/// list box lives in the popup, not in the control.
		/// </summary>
		private void CreateControls()
		{
			_Label = new Label();
			_Label.Parent = _DropDownList;

			_Label.AutoRefresh = false;
			_Label.AutoSize.Off();
			_Label.TextWrap = TextWrap.Character;
			_Label.TextAlignment = JustifyTextAlignments.LeftCenter;

			_Label.Margins.Left = TackleBox.Sizes.DropDownListTextLeftMargin;
			_Label.Margins.Top = TackleBox.Sizes.DropDownListTextTopMargin;
			_Label.Margins.Right = TackleBox.Sizes.DropDownListTextRightMargin;
			_Label.Margins.Bottom = TackleBox.Sizes.DropDownListTextBottomMargin;

			// the label has no look itself, the title lens will do the drawing
			_Label.Painter = new NullPainter();

			((ITextControl)_Label).TextControl.Painter = new DropDownListTextPainter(_DropDownList);

			_DropDownButton = new DropDownButton();
			_DropDownButton.Parent = _DropDownList;

			_Popup = new DropDownPopup(_DropDownList);
			_Popup.Cycle.BeforeParented += new PopupBeforeParentedDelegate(PopupBeforeParentedHandler);
			_Popup.Cycle.BeforeHide += new PopupBeforeHideDelegate(PopupBeforeHideHandler);
			_Popup.Cycle.AfterHide += new PopupAfterHideDelegate(PopupAfterHideHandler);
			// Marks the owning control as the popup's trigger.
			_Popup.TriggeringControl = _DropDownList;
			_Popup.Bounds.AfterSizeChanged += new BoundsAfterSizeChangedDelegate(PopupAfterSizeChangedHandler);

			_DropDownLens = new DropDownLens(new Control[] { this._Label, this._DropDownButton });
			_DropDownLens.Parent = _DropDownList;

			_Shadow = new ControlShadow(_DropDownList);
			_Shadow.LinkedPopup = _Popup;

			// All showing and hiding of the popup goes through this trigger.
			_Trigger = new DropDownListTrigger(_DropDownList, _Popup, _DropDownLens, _Label);

			_ListBox = new ListBox();
			_ListBox.Parent = _Popup;
			// The small scroll bar style also feeds the width cascade, which compares its
			// thickness with the button width.
			_ListBox.ScrollBox.Style = quavono.ScrollBarStyles.Small;

			_ListBox.SelectionModel.Changed += new ListBoxSelectionChangedDelegate(SelectionChangedHandler);
			_ListBox.BeforeSetModel += new ListBoxBeforeSetModelDelegate(BeforeSetModelHandler);
			_ListBox.AfterSetModel += new ListBoxAfterSetModelDelegate(AfterSetModelHandler);
			_ListBox.RowClick += new ListBoxRowClickDelegate(RowClickHandler);
			_ListBox.RowHeightChanged += new ListBoxRowHeightChangedDelegate(RowHeightChangedHandler);

			// build the role that makes sure the shadow always shows correctly around
			// the popup when it is showing
			_ShadowController = new ControlShadowController(_Shadow, _Popup);
		}

		private void PositionControls()
		{
			// Starting layout: label at its default size, button to its right, lens covering both,
			// popup as wide as the lens.
			_Label.Bounds.Size = new System.Drawing.Size(TackleBox.Sizes.LabelWidth, TackleBox.Sizes.LabelHeight);

			_DropDownButton.Bounds.Left = _Label.Bounds.Right;

			_DropDownLens.Bounds.Width = _DropDownButton.Bounds.Right;
			_DropDownLens.Bounds.Height = _DropDownButton.Bounds.Height;

			_Popup.Bounds.Size = new System.Drawing.Size(_DropDownLens.Bounds.Width, TackleBox.Sizes.LabelHeight);

			// A one-pixel inset on every side leaves a border, so the popup is always the list box
			// size plus 2 in each direction.
			_ListBox.Bounds.Left = 1;
			_ListBox.Bounds.Top = 1;
			_ListBox.Bounds.Width = _Popup.Bounds.Width - 2;
			_ListBox.Bounds.Height = _Popup.Bounds.Height - 2;

			// The flag stops the size-changed handler from recalculating while the initial size is
			// being applied.
			_Calibrating = true;
			_DropDownList.Bounds.Size = _DropDownLens.Bounds.Size;
			_Calibrating = false;
		}

		private void AutoSizeAutoHeightChangedHandler(AutoSize aAutoSize, bool aNewValue, bool aOldValue)
		{
			Calibrate();
		}

		private void AutoSizeAutoWidthChangedHandler(AutoSize aAutoSize, bool aNewValue, bool aOldValue)
		{
			Calibrate();
		}

		private void AutoSizeMinimumHeightChangedHandler(AutoSize aAutoSize, int aNewValue, int aOldValue)
		{
			Calibrate();
		}

		private void AutoSizeMinimumWidthChangedHandler(AutoSize aAutoSize, int aNewValue, int aOldValue)
		{
			Calibrate();
		}

		private void AfterColorsChangedHandler()
		{
			_DropDownList.Refresh();

			// The popup is repainted only while showing; a hidden popup takes the new colors the
			// next time it is shown.
			if (IsDisplayed)
				_Popup.Refresh();
		}

		private void BeforeFocusChangedHandler(bool aNewFocus, bool aOldFocus)
		{
			// Field and button are set together so text colors follow the focus state.
			_Selected = aNewFocus;
			_DropDownButton.Selected = _Selected;
		}

		private void EnabledChangedHandler(Control aControl, bool aNewEnabled, bool aOldEnabled)
		{
			// Only real transitions act, so repeated notifications with the same value cost
			// nothing.
			if (aNewEnabled != aOldEnabled)
			{
				// hide the popup if parent get's disabled while displaying. 
				if (!_DropDownList.Enabled && _Popup.IsDisplayed)
					HidePopup();

				_DropDownList.Refresh();
			}
		}

		// this method moves the popup along with the drop down list control when it or one of
		// it's parents moves.
		private void AfterLocationChangedHandler(Bounds aBounds, Point aNewLocation, Point aOldLocation, Point aDelta)
		{
			// Shares the guard with Calibrate and the size handler so moving the popup cannot
			// trigger another recalculation.
			if (!_Calibrating)
			{
				_Calibrating = true;
				// Cache mode batches painting; EndCacheMode in finally always balances it, even if
				// a step throws.
				_DropDownList.PaintDeck?.StartCacheMode();

				// prevent the contained popup from refreshing itself
				((IBoundsChangedRefresher)_Popup).Refresher.Enabled = false;

				try
				{
					// hide the shadow. It will get redrawn automatically along with the popup
					// refresh result. Hiding the shadow prevents ghosting while the popup is
					// hiding and the shadow has to refresh.
					if (IsDisplayed)
					{
						_Shadow.Hide();

						// move the popup as well
						Point lLocation = _DropDownList.Bounds.BottomLeft;
						// Moving up one pixel makes the popup's top border overlap the control's
						// bottom edge, for example a control ending at y 120 gives a popup at y
						// 119.
						lLocation.Offset(0, -1);
						_Popup.Bounds.Location = lLocation;
						_Popup.Refresh();

						_ShadowController.UpdateBottomRightVisible();
						_Shadow.CalculateBounds();

						_Shadow.Show();
					}
				}
				finally
				{
					((IBoundsChangedRefresher)_Popup).Refresher.Enabled = true;
					_DropDownList.PaintDeck?.EndCacheMode();
					_Calibrating = false;
				}
			}
		}

		// this method keeps the popup up to date with size changes to the drop down list.
		private void AfterSizeChangedHandler(Bounds aBounds, System.Drawing.Size aNewSize, System.Drawing.Size aOldSize, System.Drawing.Size aDelta)
		{
			// Ignores size changes caused by the controller's own calibration.
			if (!_Calibrating)
			{
				_Calibrating = true;
				_DropDownList.PaintDeck?.StartCacheMode();

				// prevent the contained popup from refreshing itself
				((IBoundsChangedRefresher)_Popup).Refresher.Enabled = false;

				try
				{
					// hide the shadow. It will get redrawn automatically along with the popup
					// refresh result. Hiding the shadow prevents ghosting while the popup is
					// hiding and the shadow has to refresh.
					if (IsDisplayed)
						_Shadow.Hide();

					// Stretching is turned off so the explicit sizes set below are not overridden
					// by stretching to the popup, and back on afterwards.
					_ListBox.Stretcher.Width = false;
					_ListBox.Stretcher.Height = false;
					CalculatePopupSize();

					CalculateControlPositions();

					_ListBox.Stretcher.Width = true;
					_ListBox.Stretcher.Height = true;

					if (IsDisplayed)
					{
						// refresh the popup
						_Popup.Refresh();

						// make sure the bottom-right visible flag is set correctly based on
						// the popup's bounds and the *current* (previously updated) control's
						// bounds
						_ShadowController.UpdateBottomRightVisible();

						// calculate the bounds to be hidden
						_Shadow.CalculateBounds();
						_Shadow.Show();
					}
				}
				finally
				{
					((IBoundsChangedRefresher)_Popup).Refresher.Enabled = true;
					_DropDownList.PaintDeck?.EndCacheMode();
					_Calibrating = false;
				}
			}
		}

		/// <summary>
		/// Without a form there is nothing to paint, so visibility changes are ignored.
		/// </summary>
		private void VisibleChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
		{
			// only if we have a form
			if (aNewValue != aOldValue && _DropDownList.Form != null)
			{
				PaintDeck lPaintDeck = _DropDownList.PaintDeck;
				lPaintDeck.StartCacheMode();

				try
				{
					// An open popup is closed before the control's visibility change is painted.
					if (IsDisplayed)
						HidePopup();

					VisibleChangedRefresher lRefresher = ((IVisibleChangedRefresher)_DropDownList).Refresher;

					// The refresher is forced on for one refresh, then its previous setting is
					// restored.
					bool lEnabled = lRefresher.Enabled;
					lRefresher.Enabled = true;
					lRefresher.Refresh();
					lRefresher.Enabled = lEnabled;
				}
				finally
				{
					lPaintDeck.EndCacheMode();
				}
			}
		}

		// this method refreshes the shadow control's position when the popup itself is resized.
		private void PopupAfterSizeChangedHandler(Bounds aBounds, System.Drawing.Size aNewSize, System.Drawing.Size aOldSize, System.Drawing.Size aDelta)
		{
			// Only a visible popup resized outside calibration needs its shadow moved.
			if (!_Calibrating && IsDisplayed)
			{
				_Shadow.Hide();

				// The same offset rule as in CalculatePopupSize: 1 when the popup is no wider than
				// the control, else 0.
				if (_Popup.Bounds.Width <= _DropDownList.Bounds.Width)
				{
					_Popup.VerticalOffset = 1;
				}
				else
				{
					_Popup.VerticalOffset = 0;
				}

				_ShadowController.UpdateBottomRightVisible();

				_Shadow.CalculateBounds();

				_Shadow.Show();
			}
		}

		private void PopupBeforeParentedHandler(Popup aPopup)
		{
			// Remembered before showing so Escape can restore it through CancelPopup.
			_SavedSelectedData = _ListBox.SelectionModel.SelectedData;

			_DropDownButton.Displayed = true;
			((IColorChangedRefresher)_DropDownList).Refresher.Enabled = false;

			// With no selection the list keeps its reset scroll position at the top.
			if (_ListBox.SelectionModel.SelectedData != null)
				_ListBox.ScrollToRow(_ListBox.SelectionModel.SelectedData);

			_DropDownLens.BeforeDropDownList(aPopup);

			_ListBox.Stretcher.Width = true;
			_ListBox.Stretcher.Height = true;
		}

		private void PopupBeforeHideHandler(Popup aPopup)
		{
		}

		/// <summary>
		/// Runs after the popup closes, restoring focus looks and resetting state for the next
		/// opening.
		/// </summary>
		private void PopupAfterHideHandler(Popup aPopup)
		{
			// set selection to true and draw focus
			_Selected = true;
			_DropDownButton.Selected = true;

			// hide selection and normalize button
			_DropDownButton.Displayed = false;
			_DropDownList.Refresh();

			// dispose of the popup
			_ListBox.Stretcher.Width = false;
			_ListBox.Stretcher.Height = false;
			_DropDownLens.AfterDropDownList();

			// ready for next time
			_ListBox.ScrollBox.VirtualScrollPosition = new Point(0, 0);
		}

		private void RowClickHandler(ListBoxRow aListBoxRow)
		{
			// Clicking a row accepts it; the selection has already changed in the list box.
			HidePopup();
		}

		private void BeforeSetModelHandler()
		{
			// Unsubscribes from the outgoing model so it no longer updates the label.
			if (_ListBox.Model != null)
				_ListBox.Model.Changed -= new ListBoxModelChangedDelegate(ListBoxModelChangedHandler);
		}

		private void AfterSetModelHandler()
		{
			if (_ListBox.Model != null)
			{
				_ListBox.Model.Changed += new ListBoxModelChangedDelegate(ListBoxModelChangedHandler);

				// A new model with rows and no selection gets its first row selected, so the label
				// never stays blank when data exists.
				if (_ListBox.SelectionModel.SelectedData == null && _ListBox.Controller.Rows.Count > 0)
				{
					// While the popup is hidden the list box does not repaint for this selection
					// change; the refresher is turned back on afterwards.
					if (!_ListBox.ParentVisible)
						((IListBoxSelectionChangeRefresher)_ListBox).Refresher.Enabled = false;

					_ListBox.SelectionModel.SelectedData = _ListBox.Controller.Rows[0].Data;

					if (!_ListBox.ParentVisible)
						((IListBoxSelectionChangeRefresher)_ListBox).Refresher.Enabled = true;
				}
			}
			else
			{
				// No model means nothing to show.
				_Label.Text = string.Empty;
			}

			Calibrate();
		}

		private void ListBoxModelChangedHandler()
		{
			// Keeps the label in step with the model; a lost selection falls back to the first
			// row, or an empty label when there are no rows.
			if (_ListBox.SelectionModel.HasSelection)
			{
				_Label.Text = _ListBox.Controller.SelectionModel.MainRow.Text;
			}
			else
			{
				if (_ListBox.Controller.Rows.Count > 0)
					_ListBox.SelectionModel.SelectedData = _ListBox.Controller.Rows[0].Data;
				else
					_Label.Text = string.Empty;
			}

			// Row count may have changed, so the popup height is recalculated.
			Calibrate();
		}

		private void RowHeightChangedHandler()
		{
			Calibrate();
		}

		private void SelectionChangedHandler(ListBox aListBox)
		{
			if (_ListBox.SelectionModel.HasSelection)
				_Label.Text = _ListBox.Controller.SelectionModel.MainRow.Text;
			else
				_Label.Text = string.Empty;
		}


		/// <summary>
		/// The single recalculation path: width, then height, then popup size, then positions. Each
		/// step reads the previous one's results.
		/// </summary>
		private void Calibrate()
		{
			if (!_Calibrating)
			{
				// Re-entry is blocked because setting bounds below raises the size events that
				// call back here.
				_Calibrating = true;
				_DropDownList.PaintDeck?.StartCacheMode();

				// prevent the contained popup from refreshing itself
				((IBoundsChangedRefresher)_Popup).Refresher.Enabled = false;
				((IBoundsChangedRefresher)_DropDownList).Refresher.Enabled = false;

				try
				{
					// hide the shadow. It will get redrawn automatically along with the popup
					// refresh result. Hiding the shadow prevents ghosting while the popup is
					// hiding and the shadow has to refresh.
					if (IsDisplayed)
						_Shadow.Hide();

					_DropDownList.BeginUpdate();

					_ListBox.Stretcher.Width = false;
					_ListBox.Stretcher.Height = false;

					// Width must come before popup size, which reads the list box and control
					// widths set here.
					CalculateControlWidth();
					CalculateControlHeight();
					CalculatePopupSize();

					CalculateControlPositions();

					_ListBox.Stretcher.Width = true;
					_ListBox.Stretcher.Height = true;

					_DropDownList.EndUpdate();

					if (IsDisplayed)
					{
						// refresh the popup
						_Popup.Refresh();

						// make sure the bottom-right visible flag is set correctly based on
						// the popup's bounds and the *current* (previously updated) control's
						// bounds
						_ShadowController.UpdateBottomRightVisible();

						// calculate the bounds to be hidden
						_Shadow.CalculateBounds();
						_Shadow.Show();
					}
				}
				finally
				{
					((IBoundsChangedRefresher)_DropDownList).Refresher.Enabled = true;
					((IBoundsChangedRefresher)_Popup).Refresher.Enabled = true;
					_DropDownList.PaintDeck?.EndCacheMode();
					_Calibrating = false;
				}
			}
		}

		private void CalculateControlPositions()
		{
			// calculate popup position
			Point lLocation = _DropDownList.Bounds.BottomLeft;
			lLocation.Offset(0, -1);
			_Popup.Bounds.Location = lLocation;

			// calculate drop-down list position, they should always match
			_DropDownLens.Bounds.Size = _DropDownList.Bounds.Size;

			// calculate label the label and button heights and positions
			_Label.Bounds.Width = _DropDownList.Bounds.Width - _DropDownButton.Bounds.Width;
			_Label.Bounds.Height = _DropDownList.Bounds.Height;
			_DropDownButton.Bounds.Left = _Label.Bounds.Right;
			_DropDownButton.Bounds.Height = _DropDownList.Bounds.Height;
		}

		private void CalculateControlWidth()
		{
			// check for auto width and settings 
			if (_DropDownList.AutoSize.Width || _DropDownList.AutoWidthPopup)
			{
				// Toggling AutoWidth on then off sizes the list box to its widest row once and
				// then freezes that width.
				_ListBox.AutoWidth = true;
				_ListBox.AutoWidth = false;

				// set control width as well if control is supposed to autosize as well
				if (_DropDownList.AutoSize.Width)
				{
					// do overall size first
					if (_ListBox.Bounds.Width == 0)
					{
						_DropDownList.Bounds.Width = TackleBox.Sizes.LabelWidth + TackleBox.Sizes.DropDownButtonWidth;
					}
					else
					{
						// The width covers the list plus its 2-pixel border.
						_DropDownList.Bounds.Width = _ListBox.Bounds.Width + 2;

						// use the theoretical width for a button if there is no vertical scroll bar
						int lButtonAdjustment = 0;

						// check if scroll bar is showing
						if (ListBox.ScrollBox.VerticalScrollBar.Visible)
						{
							// force the scroll bar to be no less than the theoretical width of the button
							if (TackleBox.Sizes.DropDownButtonWidth > ListBox.ScrollBox.Style.ScrollBarThickness)
								lButtonAdjustment = TackleBox.Sizes.DropDownButtonWidth - ListBox.ScrollBox.Style.ScrollBarThickness;
						}
						else
						{
							// Without a scroll bar the full button width is added so the text is
							// not hidden under the button.
							lButtonAdjustment = TackleBox.Sizes.DropDownButtonWidth;
						}

						if (lButtonAdjustment > 0)
						{
							// add the extra size to the overall control and the list proper
							_DropDownList.Bounds.Width += lButtonAdjustment;
							_ListBox.Bounds.Width += lButtonAdjustment;
						}
					}

					// The minimum width wins over the measured width.
					if (_DropDownList.Bounds.Width < _DropDownList.AutoSize.MinimumWidth)
						_DropDownList.Bounds.Width = _DropDownList.AutoSize.MinimumWidth;

					_ListBox.Bounds.Width = _DropDownList.Bounds.Width - 2;
				}
			}
			else
			{
				// set the popup width to fit the drop down list
				_ListBox.Bounds.Width = this.Popup.Bounds.Width - 2;
			}
		}

		private void CalculateControlHeight()
		{
			// check for auto height and settings 
			if (_DropDownList.AutoSize.Height)
			{
				int lHeight = TextRuler.MeasureHeight(_DropDownList.Font);

				// Uses the larger of the font height and the minimum, for example a 13-pixel font
				// with a 21 minimum gives 21.
				if (lHeight > _DropDownList.AutoSize.MinimumHeight)
				{
					_DropDownList.Bounds.Height = lHeight;
				}
				else
				{
					_DropDownList.Bounds.Height = _DropDownList.AutoSize.MinimumHeight;
				}
			}
		}

		private void CalculatePopupSize()
		{
			int lPopupWidth;

			// 3-stage cascade. First check for auto width. Popup will be the same
			// width as the control. Then check for auto popup width. Popup will be
			// as wide as the widest item, but no narrower than the control. Otherwise
			// the width is fixed
			if (_DropDownList.AutoSize.Width)
			{
				lPopupWidth = _DropDownList.Bounds.Width;
			}
			else if (_DropDownList.AutoWidthPopup)
			{
				lPopupWidth = _ListBox.Bounds.Width + 2;
			}
			else
			{
				lPopupWidth = _Popup.Bounds.Width;
			}

			// check for empty list
			if (_ListBox != null && _ListBox.Model != null)
			{
				// The visible rows are limited to DropDownCount, and an empty model still shows
				// one row so the popup never has zero height.
				int lModelRowCount = _ListBox.Model.GetData().Count;

				// decide on the range each time - list might have changed
				if (lModelRowCount > _DropDownList.DropDownCount)
				{
					lModelRowCount = _DropDownList.DropDownCount;
				}
				else if (lModelRowCount == 0)
				{
					lModelRowCount = 1;
				}

				// For example 20 rows at 16 pixels with DropDownCount 8 gives a 128-pixel list and
				// a 130-pixel popup.
				int lListBoxHeight = lModelRowCount * _ListBox.RowHeight;
				_ListBox.Bounds.Height = lListBoxHeight;
				_Popup.Bounds.Size = new Size(lPopupWidth, lListBoxHeight + 2);
			}
			else
			{
				int lListBoxHeight = _ListBox.RowHeight;
				_ListBox.Bounds.Height = lListBoxHeight;
				_Popup.Bounds.Size = new Size(lPopupWidth, _ListBox.RowHeight + 2);
			}

			// An automatically widened popup is never narrower than the control.
			if (_DropDownList.AutoWidthPopup && _Popup.Bounds.Width < _DropDownList.Bounds.Width)
			{
				// increase the listbox width to be at least as wide as the drop down list
				_ListBox.Bounds.Width = _DropDownList.Bounds.Width - 2;
				_Popup.Bounds.Width = _DropDownList.Bounds.Width;
			}

			// The offset is 1 when the popup is no wider than the control and 0 when it is wider.
			if (_Popup.Bounds.Width <= _DropDownList.Bounds.Width)
			{
				_Popup.VerticalOffset = 1;
			}
			else
			{
				_Popup.VerticalOffset = 0;
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Set the flag that determines if the popup will grow to be as wide as the list of values.
		/// </summary>
		public void AutoWidthPopupChanged()
		{
			Calibrate();
		}

		/// <summary>
		/// Set the number of rows that will be shown in the list before it starts scrolling.
		/// </summary>
		public void DropDownCountChanged()
		{
			Calibrate();
		}

		/// <summary>
		/// Set the font from the parent list box control.
		/// </summary>
		public void FontChanged()
		{
			_ListBox.Font = _DropDownList.Font;
			Calibrate();
		}

		/// <summary>
		/// The list box row text alignment has been changed.
		/// </summary>
		public void TextAlignmentChanged()
		{
			_ListBox.TextAlignment = _DropDownList.TextAlignment;
			_DropDownList.Refresh();
			if (this.IsDisplayed)
				_Popup.Refresh();
		}

		/// <summary>
		/// Activates the drop down list popup.
		/// </summary>
		public void ShowPopup()
		{
			_Trigger.Show();
		}

		/// <summary>
		/// Hides the drop down list popup.
		/// </summary>
		public void HidePopup()
		{
			_Trigger.Hide();
		}

		/// <summary>
		/// Hides the drop down list popup and restores the selection it had when it was shown.
		/// </summary>
		public void CancelPopup()
		{
			_Trigger.Hide();
			// The selection is restored after hiding so the restored value shows in the label.
			_ListBox.SelectionModel.SelectedData = _SavedSelectedData;
		}

		#endregion

		#region Private member fields

		// pointer to owning control
		private DropDownList _DropDownList;

		// the label that shows the text of the selected row
		private Label _Label;

		// the button that opens and closes the popup
		private DropDownButton _DropDownButton;

		// the lens that draws the label and the button together
		private DropDownLens _DropDownLens;

		// the popup that hosts the list box
		private DropDownPopup _Popup;

		// shows and hides the popup
		private DropDownListTrigger _Trigger;

		// the list box the selection is made in
		private ListBox _ListBox;

		// the shadow attached to the bottom of the popup
		private ControlShadow _Shadow;

		// prevents the calibration from being re-entered
		private bool _Calibrating;

		// keeps a copy of the selection for when the popup is cancelled
		private object _SavedSelectedData;

		// controls what colors should be used when showing text
		private bool _Selected;

		// takes care of showing the shadow when popup is showing
		private ControlShadowController _ShadowController;

		#endregion
	}
}
