/*
 * Turns raw mouse down, move and up calls for a control into ClickCycle events, and tells single
 * clicks from double clicks by their timing. A left press marks a click as in progress. On
 * release, LeftMouseUp and Click fire only if the release point lies inside the control's scrolled
 * bounds. A second such click within the system double-click time also fires DoubleClick. When the
 * control turns cold, or IClearClicker.Clear is called, any half-finished double click is dropped.
 */
using System;

namespace quavono
{
	public class Clicker: IClearClicker
	{
		private Control _Control;
		private bool _Clicking;
		private int _ClickStart;
		private bool _DoubleClickStarted;
		private bool _Enabled;
		private bool _EatNextMouseUp;
		private bool _IsFirstClick;
		private bool _IsSecondClick;
		private ClickCycle _Cycle;

		public Clicker(Control aControl) 
		{
			_Control = aControl;
			_Control.HotChanged += new ControlHotChangedDelegate(ControlHotChangedHandler);
			_Enabled = true;
			_Cycle = new ClickCycle(_Control);
		}
		
		private void PerformClick()
		{
			// The right-button branch is reached only when there is no left click in progress.
			if (_Control.Mouse.LeftButtonClicked && _Clicking)
			{
				_Clicking = false;
				if (_Control.CalculatedBounds.Scrolled.Contains(_Control.MouseUpPoint))
				{
					if (_DoubleClickStarted)
					{
						_DoubleClickStarted = false;
						// Both times are millisecond tick counts. For example, a first click at
						// 1000 and a second at 1350 give 350, which counts as a double click when
						// the system double-click time is 500.
						int ticks = Environment.TickCount - _ClickStart;
						if (ticks <= System.Windows.Forms.SystemInformation.DoubleClickTime)
						{
							// IsSecondClick is true only while the LeftMouseUp and Click handlers
							// run.
							_IsSecondClick = true;
							_Cycle.TriggerLeftMouseUp();
							_Cycle.TriggerClick();
							_IsSecondClick = false;
							_Cycle.TriggerDoubleClick();
						}
						else
						{
							// A second click that comes too late begins a new pair as a first
							// click.
							_ClickStart = Environment.TickCount;
							_DoubleClickStarted = true;
							_IsFirstClick = true;
							_Cycle.TriggerLeftMouseUp();
							_Cycle.TriggerClick();
							_IsFirstClick = false;
						}
					}
					else
					{
						_ClickStart = Environment.TickCount;
						_DoubleClickStarted = true;
						_IsFirstClick = true;
						_Cycle.TriggerLeftMouseUp();
						_Cycle.TriggerClick();
						_IsFirstClick = false;
					}
				}
			}
			else if (_Control.Mouse.RightButtonClicked)
			{
				_Cycle.TriggerRightMouseUp();
			}
		}

		private void ControlHotChangedHandler(Control aControl, bool aNewHot, bool aOldHot)
		{
			if (aControl.IsCold)
			{
				_DoubleClickStarted = false;
			}
		}

		public void MouseDown()
		{
			if (_Enabled)
			{
				if (_Control.Mouse.RightButtonDown)
				{
					// Pressing the right button during a left click cancels that left click
					// instead of raising RightMouseDown.
					if (_Clicking)
					{
						_Clicking = false;
					}
					else
					{
						_Cycle.TriggerRightMouseDown();
					}
				}
				else if (_Control.Mouse.LeftButtonDown)
				{
					_Clicking = true;
					_Cycle.TriggerLeftMouseDown();
				}
			}
		}

		public void MouseMove()
		{
			if (_Enabled)
			{
				_Cycle.TriggerMouseMove();
			}
		}

		public void MouseUp()
		{
			// After Clear, the next MouseUp is swallowed even when the clicker is enabled, and no
			// click fires from it.
			if (_EatNextMouseUp)
			{
				_EatNextMouseUp = false;
			}
			else
			{
				if (_Enabled)
				{
					PerformClick();
				}
			}
		}
		
		public bool Clicking
		{
			get {return _Clicking;}
		}

		/// <summary>
		/// IsFirstClick returns true if the current click is the 'first click', i.e a single click
		/// </summary>
		public bool IsFirstClick
		{
			get {return _IsFirstClick;}
		}

		/// <summary>
		/// IsSecondClick returns true if the current click is the 'second click', i.e a double click.
		/// </summary>
		public bool IsSecondClick
		{
			get {return _IsSecondClick;}
		}

		public bool Enabled
		{
			get {return _Enabled;}
			set {_Enabled = value;}
		}

		public ClickCycle Cycle
		{
			get {return _Cycle;}
		}

		void IClearClicker.Clear()
		{
			_Clicking = false;
			_DoubleClickStarted = false;
			_EatNextMouseUp = true;
		}
	}
}
