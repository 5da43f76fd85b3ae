/*
 * Wraps a set of controls in a single control, forwarding mouse and cursor handling to them
 * through tunnel objects. It also keeps their hot state in step. With no drop-down open, the
 * controls mirror the lens's hot state. An open text-box drop-down forces them hot, and an open
 * drop-down list forces them cold and records the popup for PopupWidth. Closing either restores
 * the mirroring and repaints.
 */
using System.Drawing;

namespace quavono
{
	public class DropDownLens : Control
	{
		private ControlCollection _Controls;
		private Color _DisplayedLineColor;
		private bool _ShowDisplayedLine;
		private bool _IsDisplayed;
		private Popup _Popup;

		/// <summary>
		/// Copies the given controls into its own collection and turns on hot tracking for the
		/// lens.
		/// </summary>
		public DropDownLens(params Control[] aControls)
		{
			_Controls = new ControlCollection();
			foreach (Control control in aControls)
			{
				_Controls.Add(control);
			}
			_ShowDisplayedLine = true;
			SetShowHot(true);
		}

		protected override void OnHotChanged()
		{
			// Skipped while a drop-down is shown, so the forced hot state is not overwritten.
			if (!_IsDisplayed)
			{
				foreach (Control control in _Controls)
				{
					control.IsHot = IsHot;
				}
			}
		}

		public override void MouseDown()
		{
			MouseDownTunnel mouseDownTunnel = new MouseDownTunnel(_Controls);
			// A new tunnel is built per event over the wrapped controls.
			mouseDownTunnel.MouseDown();
		}

		public override void MouseMove()
		{
			MouseMoveTunnel mouseMoveTunnel = new MouseMoveTunnel(_Controls);
			mouseMoveTunnel.MouseMove();
		}

		public override void MouseUp()
		{
			MouseUpTunnel mouseUpTunnel = new MouseUpTunnel(_Controls);
			mouseUpTunnel.MouseUp();
		}

		public override void SetCursor()
		{
			SetCursorTunnel setCursorTunnel = new SetCursorTunnel(_Controls);
			setCursorTunnel.SetCursor();
		}

		public void BeforeTextBoxDropDown()
		{
			_IsDisplayed = true;
			foreach (Control control in _Controls)
			{
				control.IsHot = true;
			}
			Refresh();
		}

		public void AfterTextBoxDropDown()
		{
			_IsDisplayed = false;
			// If the lens is still hot, the controls are already hot from BeforeTextBoxDropDown
			// and stay so.
			if (!IsHot)
			{
				foreach (Control control in _Controls)
				{
					control.IsHot = false;
				}
			}
			Refresh();
		}

		public void BeforeDropDownList(Popup aPopup)
		{
			_Popup = aPopup;
			_IsDisplayed = true;
			foreach (Control control in _Controls)
			{
				control.IsHot = false;
			}
			Refresh();
		}

		public void AfterDropDownList()
		{
			_IsDisplayed = false;
			_Popup = null;
			// Controls were forced cold for the list, so they only need changing if the lens is
			// hot.
			if (IsHot)
			{
				foreach (Control control in _Controls)
				{
					control.IsHot = IsHot;
				}
			}
			Refresh();
		}

		public Color DisplayedLineColor
		{
			set
			{
				_DisplayedLineColor = value;
				// Each setter raises TriggerChanged so dependants can react to the change.
				TriggerChanged();
			}
			get
			{
				return _DisplayedLineColor;
			}
		}

		public bool ShowDisplayedLine
		{
			set
			{
				_ShowDisplayedLine = value;
				TriggerChanged();
			}
			get
			{
				return _ShowDisplayedLine;
			}
		}

		public bool IsDisplayed
		{
			get
			{
				return _IsDisplayed;
			}
		}

		/// <summary>
		/// Returns 0 when no drop-down list is open.
		/// </summary>
		public int PopupWidth
		{
			get
			{
				if (_Popup != null)
				{
					return _Popup.Bounds.Width;
				}
				return 0;
			}
		}

	}
}
