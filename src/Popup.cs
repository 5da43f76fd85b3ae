/*
 * A clickable control that holds child controls and is shown by a Trigger; it counts as displayed
 * exactly while it has a parent. It starts with the shadow on and offset both ways, with its
 * thickness taken from the default menu style. Any attached shadow has its bounds recomputed on
 * resize, on refresh, and when the thickness or horizontal offset changes. RootTrigger and
 * RootPopup climb through the popups that contain each trigger's control to reach the outermost
 * one. Refresh paints through the paint deck's popup blaster only while the popup is visible on a
 * form.
 */
using System.Drawing;

namespace quavono
{
	public class Popup : Control, IChildren, IChildrenChangedRefresher
	{
		private Children _Children;
		private Trigger _Trigger;
		private bool _ShowShadow;
		private PopupShadow _Shadow;
		private int _ShadowThickness;
		private bool _HorizontalOffsetShadow;
		private bool _VerticalOffsetShadow;
		private Control _TriggeringControl;
		private PopupCycle _PopupCycle;
		private int _VerticalOffset;
		private ChildrenChangedRefresher _ChildrenChangedRefresher;
		
		public Popup()
		{
			this.Clicker.Enabled = true;

			_Children = new Children(this);
			_ShowShadow = true;
			_HorizontalOffsetShadow = true;
			_VerticalOffsetShadow = true;
			_ShadowThickness = MenuStyleRegistry.Default.ShadowThickness;
			_ChildrenChangedRefresher = new ChildrenChangedRefresher(this);
			_ChildrenChangedRefresher.Enabled = true;

			_PopupCycle = new PopupCycle();
		}
		
		protected override void OnAfterFormChanged(Form aNewForm, Form aOldForm)
		{
			if (Form != null)
			{
				// On joining a form, updates use the main paint planner's popup-refresh planner,
				// found by type; leaving a form keeps the previous planner.
				UpdatePaintPlanner = (PopupRefreshPaintPlanner) PaintDeck.MainPaintPlanner.PaintPlanners[typeof(PopupRefreshPaintPlanner)];
			}
		}
		
		/// <summary>
		/// Starts from the current trigger's control, so a popup without a trigger throws
		/// NullReferenceException.
		/// </summary>
		public Popup GetPopupParent()
		{
			return GetPopupParent(_Trigger.Control);
		}
		
		/// <summary>
		/// Walks up from the control's parent and returns the nearest Popup ancestor, or null at
		/// the top; the control itself is not tested.
		/// </summary>
		public Popup GetPopupParent(Control aControl)
		{
			if (aControl == null)
			{
				return null;
			}
			
			if (aControl.Parent == null)
			{
				return null;
			}
			
			if (aControl.Parent is Popup)
			{
				return (Popup) aControl.Parent;
			}
			
			return GetPopupParent(aControl.Parent);
		}
		
		public override void Refresh()
		{
			if (Visible && Form != null)
			{
				if (_Shadow != null)
				{
					_Shadow.CalculateBounds();
				}
				
				PaintDeck.PopupBlaster.Refresh(this);
			}
		}
		
		protected override void SizeChanged(Size aNewSize, Size aOldSize, Size aDelta)
		{
			if (_Shadow != null)
			{
				_Shadow.CalculateBounds();
			}
		}
		
		public Children Children
		{
			get
			{
				return _Children;
			}
		}
		
		public PopupCycle Cycle
		{
			get
			{
				return _PopupCycle;
			}
		}
		
		public bool IsDisplayed
		{
			get
			{
				return (Parent != null);
			}
		}
		
		public Trigger Trigger
		{
			get
			{
				return _Trigger;
			}
			
			set
			{
				_Trigger = value;
			}
		}

		/// <summary>
		/// A popup opened from a control inside another popup defers to that popup's root trigger;
		/// with no trigger the result is null.
		/// </summary>
		public Trigger RootTrigger
		{
			get
			{
				Trigger lTrigger = null;
				
				if (_Trigger != null)
				{
					if (_Trigger.Control.PopupParent != null)
					{
						lTrigger = _Trigger.Control.PopupParent.RootTrigger;
					}
					else
					{
						lTrigger = _Trigger;
					}
				}
				
				return lTrigger;
			}
		}
		
		/// <summary>
		/// Returns this popup when its trigger's control sits in no popup, and null when there is
		/// no trigger.
		/// </summary>
		public Popup RootPopup
		{
			get
			{
				Popup lPopup = null;
				
				if (_Trigger != null)
				{
					if (_Trigger.Control.PopupParent != null)
					{
						lPopup = _Trigger.Control.PopupParent.RootPopup;
					}
					else
					{
						lPopup = this;
					}
				}
				
				return lPopup;
			}
		}

		public bool ShowShadow
		{
			get
			{
				return _ShowShadow;
			}
			
			set
			{
				_ShowShadow = value;
			}
		}

		public PopupShadow Shadow
		{
			get
			{
				return _Shadow;
			}
			
			set
			{
				_Shadow = value;
			}
		}
		
		public int ShadowThickness
		{
			get
			{
				return _ShadowThickness;
			}
			
			set
			{
				_ShadowThickness = value;
				
				if (_Shadow != null)
				{
					_Shadow.CalculateBounds();
				}
			}
		}

		public bool HorizontalOffsetShadow
		{
			get
			{
				return _HorizontalOffsetShadow;
			}
			
			set
			{
				_HorizontalOffsetShadow = value;
				if (_Shadow != null)
				{
					_Shadow.CalculateBounds();
				}
			}
		}

		public bool VerticalOffsetShadow
		{
			get
			{
				return _VerticalOffsetShadow;
			}
			
			set
			{
				_VerticalOffsetShadow = value;
			}
		}

		public int VerticalOffset
		{
			get
			{
				return _VerticalOffset;
			}
			
			set
			{
				_VerticalOffset = value;
			}
		}
		
		public Control TriggeringControl
		{
			get
			{
				return _TriggeringControl;
			}
			
			set
			{
				_TriggeringControl = value;
			}
		}
		
		// IChildren
		Children IChildren.Children
		{
			get
			{
				return _Children;
			}
		}
		
		// IChildrenChangedRefresher
		ChildrenChangedRefresher IChildrenChangedRefresher.Refresher
		{
			get
			{
				return _ChildrenChangedRefresher;
			}
		}
	}
}
