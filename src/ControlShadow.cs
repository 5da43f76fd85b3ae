/*
 * Draws a disabled shadow control offset down and right behind another control. Show attaches it
 * to that control's parent at the same z-order value, and Hide detaches it and repaints the area
 * it covered. Both turn off the parent's children-changed refresher while reparenting.
 */
using System.Drawing;

namespace quavono
{
	public class ControlShadow : Control
	{
		private Control _Control;
		private int _ShadowThickness;
		private bool _BottomRightVisible;
		private Popup _LinkedPopup;

		public ControlShadow(Control aControl)
		{
			_Control = aControl;
			_ShadowThickness = TackleBox.Sizes.ControlShadowThickness;
			_BottomRightVisible = true;
			Enabled = false;
		}

		/// <summary>
		/// Same size as the control, offset by the thickness on both axes: thickness 4 with the
		/// control at (10,20) puts the shadow at (14,24). Show does not call this.
		/// </summary>
		public void CalculateBounds()
		{
			Bounds.Left = _Control.Bounds.Left + _ShadowThickness;
			Bounds.Top = _Control.Bounds.Top + _ShadowThickness;
			Bounds.Width = _Control.Bounds.Width;
			Bounds.Height = _Control.Bounds.Height;
		}

		public void Show()
		{
			ChildrenChangedRefresher refresher = null;
			if (_Control.Parent is IChildrenChangedRefresher)
			{
				refresher = ((IChildrenChangedRefresher)(_Control.Parent)).Refresher;
				refresher.Enabled = false;
			}
			Parent = _Control.Parent;
			int zValue = _Control.ZOrder.Value;
			ZOrder.Value = zValue;
			Refresh();
			if (refresher != null)
			{
				refresher.Enabled = true;
			}
		}

		public void Hide()
		{
			ChildrenChangedRefresher refresher = null;
			bool changedRefresherEnabled = false;
			if (_Control.Parent is IChildrenChangedRefresher)
			{
				refresher = ((IChildrenChangedRefresher)(_Control.Parent)).Refresher;
				// Hide restores the refresher's earlier state, whereas Show always re-enables it.
				changedRefresherEnabled = refresher.Enabled;
				refresher.Enabled = false;
			}
			// The area and paint deck are read while still parented, before Parent is cleared.
			System.Drawing.Rectangle shadowSpace = CalculatedBounds.FormScrolledClipped.AsRectangle;
			PaintDeck paintDeck = PaintDeck;
			Parent = null;
			if (paintDeck != null)
			{
				paintDeck.ControlBlaster.JigRefresh(shadowSpace);
			}
			if (refresher != null)
			{
				refresher.Enabled = changedRefresherEnabled;
			}
		}

		/// <summary>
		/// Only stored here.
		/// </summary>
		public bool BottomRightVisible
		{
			set
			{
				_BottomRightVisible = value;
			}
			get
			{
				return _BottomRightVisible;
			}
		}

		public int ShadowThickness
		{
			get
			{
				return _ShadowThickness;
			}
		}

		public Control Control
		{
			get
			{
				return _Control;
			}
		}

		public Popup LinkedPopup
		{
			set
			{
				_LinkedPopup = value;
			}
			get
			{
				return _LinkedPopup;
			}
		}

	}
}
