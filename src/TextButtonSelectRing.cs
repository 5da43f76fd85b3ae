/*
 * Makes a group of text buttons act as a single choice, with a default button that is selected
 * whenever nothing else is. Add hooks each button's Click, SelectedChanged and LockedChanged
 * events. Selection changes made by the handlers and by Add and Remove go through Select, which
 * clears the old button, selects and may lock the new one, then raises TextSelected.
 * _SelectingTextButton is set during Select and in the SelectedTextButton setter, so the ring's
 * own writes to Selected and Locked are not handled again as outside changes.
 */
using System;
using System.Windows.Forms;

namespace quavono
{
	/// <summary>
	/// Summary description for TextButtonSelectRing.
	/// </summary>
	public class TextButtonSelectRing
	{
		private quavono.ControlCollection _TextButtons;
		private quavono.TextButton _SelectedTextButton;
		/// <summary>
		/// The first button added becomes the default, and the ring falls back to it when the
		/// selected button is clicked once or deselected.
		/// </summary>
		private quavono.TextButton _Default;

		private bool _SelectingTextButton;

		private quavono.TextButtonSelectRingSelectedDelegate _TextButtonSelectedDelegate;

		public TextButtonSelectRing ()
		{
			_TextButtons = new ControlCollection();
		}
		public TextButtonSelectRing (params TextButton[] aTextButtons)
		{
			_TextButtons = new ControlCollection();
			foreach (TextButton lTextButton in aTextButtons)
			{
				Add(lTextButton);
			}
		}

		/// <summary>
		/// Example: with A as the default and B selected, one click on B selects A again. A second
		/// click on B reselects B, and Select then locks it. Clicking an unselected button selects
		/// it with auto-lock.
		/// </summary>
		private void TextButtonClickHandler(quavono.TextButton aTextButton)
		{
			if (aTextButton == _Default)
			{
				if (_SelectedTextButton != _Default)
				{
					Select(_Default, false);
				}
			}
			else
			{
				if (aTextButton.Selected)
				{
					Clicker lClicker = ((quavono.IClicker)aTextButton).Clicker;
					if (lClicker.IsSecondClick)
					{
						Select(aTextButton, true);
					}
					else
					{
						Select(_Default, false);
					}
				}
				else
				{
					Select(aTextButton, true);
				}
			}
		}
		/// <summary>
		/// Outside lock changes: locking a button also selects it, locking the default throws, and
		/// unlocking the selected button only repaints it.
		/// </summary>
		private void TextButtonLockedChangedHandler(TextButton aTextButton)
		{
			if (!_SelectingTextButton)
			{
				if (aTextButton.Locked)
				{
					if (aTextButton == _Default)
					{
						throw new System.Exception(this.GetType().FullName + ".TextButtonSelectedChangedHandler(): Cannot lock the default Text button.");
					}
					else
					{
						if (aTextButton != _SelectedTextButton)
						{
							Select(aTextButton, false);
						}
					}
				}
				else
				{
					if (aTextButton == _SelectedTextButton)
					{
						aTextButton.Refresh();
					}
				}
			}
		}
		/// <summary>
		/// Outside selection changes keep exactly one button selected. Selecting a button moves the
		/// ring to it, deselecting a button falls back to the default, and deselecting the default
		/// throws.
		/// </summary>
		private void TextButtonSelectedChangedHandler(TextButton aTextButton)
		{
			if (!_SelectingTextButton)
			{
				if (aTextButton.Selected)
				{
					if (aTextButton != _SelectedTextButton)
					{
						Select(aTextButton, false);
					}
				}
				else
				{
					if (aTextButton == _Default)
					{
						throw new System.Exception(this.GetType().FullName + ".TextButtonSelectedChangedHandler(): Cannot deselect the default Text button.");
					}
					Select(_Default, false);
				}
			}
		}
		private void Select(TextButton aTextButton, bool aAutoLock)
		{
			// Reset in finally, so an exception raised by a handler does not leave the ring
			// ignoring outside changes.
			_SelectingTextButton = true;
			try
			{
				if (_SelectedTextButton != null)
				{
					_SelectedTextButton.Selected = false;
					_SelectedTextButton.Locked = false;
					_SelectedTextButton.Refresh();
				}
				_SelectedTextButton = aTextButton;
				_SelectedTextButton.Selected = true;
				// Only non-default buttons with aAutoLock are considered for locking. They lock
				// when Ctrl is held or the click was a second click; otherwise Locked is set
				// false.
				if (_SelectedTextButton != _Default && aAutoLock)
				{
					Clicker lClicker = ((quavono.IClicker)aTextButton).Clicker;
					_SelectedTextButton.Locked = (_SelectedTextButton.Keyboard.Ctrl.IsDown || lClicker.IsSecondClick);
				}
				_SelectedTextButton.Refresh();
				TriggerTextSelected(_SelectedTextButton);
			}
			finally
			{
				_SelectingTextButton = false;
			}
		}

		public void Add(quavono.TextButton aTextButton)
		{
			_TextButtons.Add(aTextButton);

			// Flags are reset before the events are hooked, so these writes do not reach the
			// ring's handlers.
			aTextButton.Selected = false;
			aTextButton.Locked = false;

			// On the first Add, Select runs while _Default is still null; aAutoLock is false, so
			// no lock is applied.
			if (_Default == null)
			{
				Select(aTextButton, false);
				_Default = aTextButton;
			}

			aTextButton.Click += new TextButtonClickDelegate(TextButtonClickHandler);
			aTextButton.SelectedChanged += new TextButtonSelectedChangedDelegate(TextButtonSelectedChangedHandler);
			aTextButton.LockedChanged += new TextButtonLockedChangedDelegate(TextButtonLockedChangedHandler);
		}
		public void Remove(quavono.TextButton aTextButton)
		{
			_TextButtons.Remove(aTextButton);
			// Events are unhooked before the flags are cleared, so the ring does not react to
			// them.
			aTextButton.Click -= new TextButtonClickDelegate(TextButtonClickHandler);
			aTextButton.SelectedChanged -= new TextButtonSelectedChangedDelegate(TextButtonSelectedChangedHandler);
			aTextButton.LockedChanged -= new TextButtonLockedChangedDelegate(TextButtonLockedChangedHandler);
			aTextButton.Selected = false;
			aTextButton.Locked = false;
			aTextButton.Refresh();
			// The first remaining button takes over as default or as selection. When no buttons
			// remain, both stay null.
			if (aTextButton == _Default)
			{
				_Default = null;
				if (_TextButtons.Count > 0)
				{
					_Default = (quavono.TextButton)_TextButtons[0];
				}
			}
			if (aTextButton == _SelectedTextButton)
			{
				_SelectedTextButton = null;
				if (_TextButtons.Count > 0)
				{
					Select((quavono.TextButton)_TextButtons[0], false);
				}
			}
		}
		
		#region Properties
		public quavono.TextButton SelectedTextButton
		{
			get
			{
				return _SelectedTextButton;
			}
			set
			{
				// Unlike Select, this path neither repaints nor locks. It does nothing when the
				// value is already selected.
				if (value == null) throw new System.Exception(this.GetType().FullName + ".set_SelectedTextButton(): value is null.");

				if (!value.Selected)
				{
					_SelectingTextButton = true;
					try
					{
						if (_SelectedTextButton != null)
						{
							_SelectedTextButton.Selected = false;
							_SelectedTextButton.Locked = false;
						}
						_SelectedTextButton = value;
						_SelectedTextButton.Selected = true;

						TriggerTextSelected(_SelectedTextButton);
					}
					finally
					{
						_SelectingTextButton = false;
					}
				}
			}
		}
		public quavono.TextButton Default
		{
			get
			{
				return _Default;
			}
			set
			{
				// Only records the button: it is not selected, and nothing checks that it was
				// added to the ring.
				_Default = value;
			}
		}
		#endregion

		protected void TriggerTextSelected(quavono.TextButton aTextButton)
		{
			if (_TextButtonSelectedDelegate != null)
			{
				_TextButtonSelectedDelegate(aTextButton);
			}
		}
		public event TextButtonSelectRingSelectedDelegate TextSelected
		{
			add
			{
				_TextButtonSelectedDelegate = (quavono.TextButtonSelectRingSelectedDelegate)Delegator.Add(_TextButtonSelectedDelegate, value);
			}
			remove
			{
				_TextButtonSelectedDelegate = (quavono.TextButtonSelectRingSelectedDelegate)Delegator.Remove(_TextButtonSelectedDelegate, value);
			}
		}
	}
}
