/*
 * Implements a fixed-size drop-down button that forwards clicks from its Clicker as its own Click
 * event. It repaints on mouse down, on mouse up, and on moves while the left button is held.
 * Displayed and Selected are plain flags that this class only stores.
 */
using System.Drawing;

namespace quavono
{
	public class DropDownButton : Control
	{
		private bool _Displayed;
		private bool _Selected;
		private DropDownButtonClickDelegate _ClickDelegate;

		public DropDownButton()
		{
			Bounds.Size = new Size(TackleBox.Sizes.DropDownButtonWidth, TackleBox.Sizes.DropDownButtonHeight);
			Colorizer.Colors = new XPThemeDropDownButtonColors();
			Clicker.Cycle.Click += new ClickDelegate(ClickerClickHandler);
		}

		private void ClickerClickHandler(Control aControl)
		{
			TriggerClick();
		}

		/// <summary>
		/// Repaints so the pressed appearance shows at once.
		/// </summary>
		public override void MouseDown()
		{
			Refresh();
		}

		public override void MouseMove()
		{
			// Moves without a held button cause no repaint.
			if (Mouse.LeftButtonDown)
			{
				Refresh();
			}
		}

		public override void MouseUp()
		{
			Refresh();
		}

		public DropDownButtonColors Colors
		{
			set
			{
				Colorizer.Colors = value;
			}
			get
			{
				return (DropDownButtonColors)Colorizer.Colors;
			}
		}

		public bool Displayed
		{
			get
			{
				return _Displayed;
			}
			set
			{
				_Displayed = value;
			}
		}

		public bool Selected
		{
			get
			{
				return _Selected;
			}
			set
			{
				_Selected = value;
			}
		}

		/// <summary>
		/// Public, so code can raise Click directly; with no subscribers it does nothing.
		/// </summary>
		public void TriggerClick()
		{
			if (_ClickDelegate != null)
			{
				_ClickDelegate(this);
			}
		}

		public event DropDownButtonClickDelegate Click
		{
			add
			{
				_ClickDelegate = (DropDownButtonClickDelegate)Delegator.Add(_ClickDelegate, value);
			}
			remove
			{
				_ClickDelegate = (DropDownButtonClickDelegate)Delegator.Remove(_ClickDelegate, value);
			}
		}
	}
}
