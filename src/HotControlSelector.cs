/*
 * Tracks the one hot control under the mouse and runs the switch between controls. MouseMove
 * passes the candidate through an ordered rule list, which by default holds one
 * StrictlyContainsRule, and hands the result to SetHotControl. SetHotControl cools the old control
 * and heats the new one inside a paint deck cache mode, with paint planner hooks around each step
 * and before and after events around the whole change. While a control is hot, the selector
 * listens to it and drops it to null when it goes cold, disabled, hidden or formless. HandOff
 * moves the hot control to another selector without a cold and hot cycle.
 */
namespace quavono
{
	using System;

	public class HotControlSelector
	{
		private Control _HotControl;
		private HotControlPaintPlanner _HotControlPaintPlanner;
		private HotControlSelectorRuleCollection _Rules;

		private bool _SettingHotControl;

		private AfterHotControlChangedDelegate _AfterHotChangedDelegate;
		private BeforeHotControlChangedDelegate _BeforeHotChangedDelegate;

		/// <summary>
		/// Static, so it applies to every selector: when true, form deactivation clears the hot
		/// control.
		/// </summary>
		public static bool HideOnDeactivate = true;

		public HotControlSelector()
		{
			_Rules = new HotControlSelectorRuleCollection();
			_Rules.Add(new StrictlyContainsRule());
		}

		~HotControlSelector()
		{
			GarbageCollectorLog.Collected(this);
		}

		/// <summary>
		/// Only a change to cold clears the selection; a change to hot is ignored.
		/// </summary>
		private void HotControlHotChangedHandler(Control aControl, bool aNewHot, bool aOldHot)
		{
			if (aControl.IsCold)
			{
				this.SetHotControl(null);
			}
		}

		private void HotControlEnabledChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
		{
			if (!aControl.Enabled)
			{
				this.SetHotControl(null);
			}
		}

		private void HotControlVisibleChangedHandler(Control aControl, bool aNewValue, bool aOldValue)
		{
			if (!aControl.Visible)
			{
				this.SetHotControl(null);
			}
		}

		private void HotControlAfterFormChangedHandler(Control aControl, Form aNewForm, Form aOldForm)
		{
			if (aNewForm == null)
			{
				this.SetHotControl(null);
			}
		}

		/// <summary>
		/// Re-entry is blocked, so a call made while a change is running, such as from a handler or
		/// event fired below, returns with no effect. Passing the control that is already hot also
		/// does nothing.
		/// </summary>
		protected void SetHotControl(Control aControl)
		{
			if (!_SettingHotControl)
			{
				_SettingHotControl = true;

				try
				{
				if (!Object.ReferenceEquals(_HotControl, aControl))
				{
					Control lColdControl = _HotControl;

					this.TriggerBeforeHotChanged(aControl, _HotControl);

					// Cache mode uses the old control's deck if it has one, otherwise the new
					// control's, and is ended in finally even if a step throws.
					PaintDeck lPaintDeck = null;
					if (_HotControl != null && _HotControl.PaintDeck != null)
					{
						lPaintDeck = _HotControl.PaintDeck;
					}
					else if (aControl != null && aControl.PaintDeck != null)
					{
						lPaintDeck = aControl.PaintDeck;
					}

					if (lPaintDeck != null)
					{
						lPaintDeck.StartCacheMode();
					}

					try
					{
						// A control may supply its own paint planner; otherwise the selector's own
						// planner is used.
						HotControlPaintPlanner lHotControlPaintPlanner;
						if (_HotControl != null)
						{
							if (_HotControl.HotControlPaintPlanner != null)
							{
								lHotControlPaintPlanner = _HotControl.HotControlPaintPlanner;
							}
							else
							{
								lHotControlPaintPlanner = _HotControlPaintPlanner;
							}
							// Cooling order: planner before hook, handlers detached, IsHot
							// cleared, planner after hook, and then a lense is uninstalled.
							lHotControlPaintPlanner.BeforeGoCold(lColdControl, aControl);
							_HotControl.HotChanged -= new ControlHotChangedDelegate(HotControlHotChangedHandler);
							_HotControl.EnabledChanged -= new ControlEnabledChangedDelegate(HotControlEnabledChangedHandler);
							_HotControl.VisibleChanged -= new ControlVisibleChangedDelegate(HotControlVisibleChangedHandler);
							_HotControl.AfterFormChanged -= new ControlAfterFormChangedDelegate(this.HotControlAfterFormChangedHandler);
							_HotControl.IsHot = false;
							lHotControlPaintPlanner.AfterGoCold(lColdControl, aControl);
							if (_HotControl is IHotLense)
							{
								IHotLense lHotLense = (IHotLense)_HotControl;
								lHotLense.Uninstall();
							}
						}

						_HotControl = aControl;

						if (_HotControl != null)
						{
							if (_HotControl.HotControlPaintPlanner != null)
							{
								lHotControlPaintPlanner = _HotControl.HotControlPaintPlanner;
							}
							else
							{
								lHotControlPaintPlanner = _HotControlPaintPlanner;
							}
							// Heating reverses that order: a lense is installed before the
							// planner's before hook, and handlers are attached only after IsHot is
							// set to true.
							if (_HotControl is IHotLense)
							{
								IHotLense lHotLense = (IHotLense)_HotControl;
								lHotLense.Install();
							}
							lHotControlPaintPlanner.BeforeGoHot(aControl, lColdControl);
							_HotControl.IsHot = true;
							_HotControl.HotChanged += new ControlHotChangedDelegate(HotControlHotChangedHandler);
							_HotControl.EnabledChanged += new ControlEnabledChangedDelegate(HotControlEnabledChangedHandler);
							_HotControl.VisibleChanged += new ControlVisibleChangedDelegate(HotControlVisibleChangedHandler);
							_HotControl.AfterFormChanged += new ControlAfterFormChangedDelegate(HotControlAfterFormChangedHandler);
							lHotControlPaintPlanner.AfterGoHot(aControl, lColdControl);
						}
					}
					finally
					{
						if (lPaintDeck != null)
						{
							lPaintDeck.EndCacheMode();
						}
					}

					// The after event gets the new and old controls and runs after cache mode has
					// ended.
					this.TriggerAfterHotChanged(_HotControl, lColdControl);
				}

				}
				finally
				{
					_SettingHotControl = false;
				}
			}
		}

		public void FormDeactivated()
		{
			if (HideOnDeactivate)
			{
				SetHotControl(null);
			}
		}

		/// <summary>
		/// Rules run in order; an applying rule may change the candidate, and one whose Apply
		/// returns true skips the rest. With only the default rule the candidate always passes
		/// through unchanged, because StrictlyContainsRule never replaces it.
		/// </summary>
		public virtual void MouseMove(Control aControl)
		{
			Control lNewHotControl = aControl;
			int lI = 0;
			for(bool lEscape = false; ! lEscape && (lI < _Rules.Count); lI++)
			{
				HotControlSelectorRule lHotControlSelectorRule = _Rules[lI];
				if (lHotControlSelectorRule.Applies(_HotControl, lNewHotControl))
				{
					lEscape = lHotControlSelectorRule.Apply(_HotControl, ref lNewHotControl);
				}
			}
			
			this.SetHotControl(lNewHotControl);
		}

		public virtual void MouseLeave()
		{
			this.SetHotControl(null);
		}

		/// <summary>
		/// Gives the target this selector's paint planner and moves the hot control and its event
		/// handlers across. No planner hooks, IsHot changes or before and after events fire, and
		/// this selector ends with no hot control. The target's previous hot control is overwritten
		/// without being cooled. When nothing is hot, only the planner moves.
		/// </summary>
		public void HandOff(HotControlSelector aNewHotControlSelector)
		{
			aNewHotControlSelector.HotControlPaintPlanner = _HotControlPaintPlanner;
			if (_HotControl != null)
			{
				_HotControl.HotChanged -= new ControlHotChangedDelegate(HotControlHotChangedHandler);
				_HotControl.EnabledChanged -= new ControlEnabledChangedDelegate(HotControlEnabledChangedHandler);
				_HotControl.VisibleChanged -= new ControlVisibleChangedDelegate(HotControlVisibleChangedHandler);
				_HotControl.AfterFormChanged -= new ControlAfterFormChangedDelegate(this.HotControlAfterFormChangedHandler);
				aNewHotControlSelector._HotControl = _HotControl;
				_HotControl = null;
				aNewHotControlSelector._HotControl.HotChanged += new ControlHotChangedDelegate(aNewHotControlSelector.HotControlHotChangedHandler);
				aNewHotControlSelector._HotControl.EnabledChanged += new ControlEnabledChangedDelegate(aNewHotControlSelector.HotControlEnabledChangedHandler);
				aNewHotControlSelector._HotControl.VisibleChanged += new ControlVisibleChangedDelegate(aNewHotControlSelector.HotControlVisibleChangedHandler);
				aNewHotControlSelector._HotControl.AfterFormChanged += new ControlAfterFormChangedDelegate(aNewHotControlSelector.HotControlAfterFormChangedHandler);
			}
		}

		public Control HotControl
		{
			get
			{
				return _HotControl;
			}
			// The setter runs the full transition through SetHotControl.
			set
			{
				this.SetHotControl(value);
			}
		}

		public HotControlSelectorRuleCollection Rules
		{
			get
			{
				return _Rules;
			}
		}

		private void TriggerBeforeHotChanged(Control aHotControl, Control aColdControl)
		{
			if (_BeforeHotChangedDelegate != null)
			{
				_BeforeHotChangedDelegate(aHotControl, aColdControl);
			}
		}

		/// <summary>
		/// Custom accessors combine subscribers through Delegator into one field.
		/// </summary>
		public event BeforeHotControlChangedDelegate BeforeHotChanged
		{
			add
			{
				_BeforeHotChangedDelegate = (BeforeHotControlChangedDelegate)Delegator.Add(_BeforeHotChangedDelegate, value);
			}
			remove
			{
				_BeforeHotChangedDelegate = (BeforeHotControlChangedDelegate)Delegator.Remove(_BeforeHotChangedDelegate, value);
			}
		}

		private void TriggerAfterHotChanged(Control aHotControl, Control aColdControl)
		{
			if (_AfterHotChangedDelegate != null)
			{
				_AfterHotChangedDelegate(aHotControl, aColdControl);
			}
		}

		public event AfterHotControlChangedDelegate AfterHotChanged
		{
			add
			{
				_AfterHotChangedDelegate = (AfterHotControlChangedDelegate)Delegator.Add(_AfterHotChangedDelegate, value);
			}
			remove
			{
				_AfterHotChangedDelegate = (AfterHotControlChangedDelegate)Delegator.Remove(_AfterHotChangedDelegate, value);
			}
		}

		public HotControlPaintPlanner HotControlPaintPlanner
		{
			get
			{
				return _HotControlPaintPlanner;
			}
			set
			{
				_HotControlPaintPlanner = value;
			}
		}
	}
}
