/*
 * Gathers the mouse and click events of one control in a single object. Each of its seven events
 * is backed by a delegate field with a hand-written add and remove, plus a public Trigger method
 * that calls the field with the control given to the constructor. ClickCycle keeps no click state
 * of its own. Clicker decides when and in what order each Trigger runs; for example, LeftMouseUp
 * comes before Click, and DoubleClick comes after the second Click.
 */
using System;

namespace quavono
{
	/// <summary>
    /// ClickCycle proivdes an easier way to catch the events suund up in a
    /// multiple step click.
	/// </summary>
	public class ClickCycle
	{
		private Control _Control;
		/// <summary>
		/// Each delegate field is null until its first subscriber arrives, and it returns to null
		/// when Delegate.Remove takes out the last one.
		/// </summary>
		private LeftMouseDownDelegate _LeftMouseDownDelegate;
		private LeftMouseUpDelegate _LeftMouseUpDelegate;
		private RightMouseDownDelegate _RightMouseDownDelegate;
		private RightMouseUpDelegate _RightMouseUpDelegate;
		private MouseMoveDelegate _MouseMoveDelegate;
		private ClickDelegate _ClickDelegate;
		private DoubleClickDelegate _DoubleClickDelegate;

		public ClickCycle(Control aControl) 
		{
			// Every handler receives this stored control, whichever code calls the Trigger method.
			_Control = aControl;
		}
		
		public void TriggerMouseMove()
		{
			// The Trigger methods check for null, so raising an event with no subscribers does
			// nothing.
			if (_MouseMoveDelegate != null) {_MouseMoveDelegate(_Control);}
		}

		public event MouseMoveDelegate MouseMove
		{
			add {_MouseMoveDelegate = (MouseMoveDelegate)Delegate.Combine(_MouseMoveDelegate, value);}
			remove {_MouseMoveDelegate = (MouseMoveDelegate)Delegate.Remove(_MouseMoveDelegate, value);}
		}

		/// <summary>
		/// The Trigger methods are public, so any code can raise these events without a real mouse
		/// action.
		/// </summary>
		public void TriggerLeftMouseDown()
		{
			if (_LeftMouseDownDelegate != null) {_LeftMouseDownDelegate(_Control);}
		}

		public event LeftMouseDownDelegate LeftMouseDown
		{
			add {_LeftMouseDownDelegate = (LeftMouseDownDelegate)Delegate.Combine(_LeftMouseDownDelegate, value);}
			remove {_LeftMouseDownDelegate = (LeftMouseDownDelegate)Delegate.Remove(_LeftMouseDownDelegate, value);}
		}

		public void TriggerLeftMouseUp()
		{
			if (_LeftMouseUpDelegate != null) {_LeftMouseUpDelegate(_Control);}
		}

		public event LeftMouseUpDelegate LeftMouseUp
		{
			add {_LeftMouseUpDelegate = (LeftMouseUpDelegate)Delegate.Combine(_LeftMouseUpDelegate, value);}
			remove {_LeftMouseUpDelegate = (LeftMouseUpDelegate)Delegate.Remove(_LeftMouseUpDelegate, value);}
		}

		public void TriggerRightMouseDown()
		{
			if (_RightMouseDownDelegate != null) {_RightMouseDownDelegate(_Control);}
		}

		public event RightMouseDownDelegate RightMouseDown
		{
			add {_RightMouseDownDelegate = (RightMouseDownDelegate)Delegate.Combine(_RightMouseDownDelegate, value);}
			remove {_RightMouseDownDelegate = (RightMouseDownDelegate)Delegate.Remove(_RightMouseDownDelegate, value);}
		}

		public void TriggerRightMouseUp()
		{
			if (_RightMouseUpDelegate != null) {_RightMouseUpDelegate(_Control);}
		}

		public event RightMouseUpDelegate RightMouseUp
		{
			add {_RightMouseUpDelegate = (RightMouseUpDelegate)Delegate.Combine(_RightMouseUpDelegate, value);}
			remove {_RightMouseUpDelegate = (RightMouseUpDelegate)Delegate.Remove(_RightMouseUpDelegate, value);}
		}

		public void TriggerClick()
		{
			if (_ClickDelegate != null) {_ClickDelegate(_Control);}
		}

		public event ClickDelegate Click
		{
			add {_ClickDelegate = (ClickDelegate)Delegate.Combine(_ClickDelegate, value);}
			remove {_ClickDelegate = (ClickDelegate)Delegate.Remove(_ClickDelegate, value);}
		}

		/// <summary>
		/// When Clicker raises this, IsSecondClick has already been reset, so DoubleClick handlers
		/// see it as false.
		/// </summary>
		public void TriggerDoubleClick()
		{
			if (_DoubleClickDelegate != null) {_DoubleClickDelegate(_Control);}
		}

		public event DoubleClickDelegate DoubleClick
		{
			add {_DoubleClickDelegate = (DoubleClickDelegate)Delegate.Combine(_DoubleClickDelegate, value);}
			remove {_DoubleClickDelegate = (DoubleClickDelegate)Delegate.Remove(_DoubleClickDelegate, value);}
		}
    }
}
