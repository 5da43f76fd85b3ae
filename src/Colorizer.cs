/*
 * Holds a control's color set and applies it, raising BeforeChanged and AfterChanged around each
 * application. Setting Colors stores the result of Clone, subscribes to that object's Changed
 * event, and then calls Apply and AfterApply on the control. A later change to the stored set
 * reruns only AfterApply. ColorChangedRefresher listens to the two events so it can bracket these
 * steps with update calls.
 */
using System;

namespace quavono
{
	/// <summary>
    /// Colorizer applies colors to a control.
	/// </summary>
	public class Colorizer
	{
		private Control _Control;
		private ControlColors _Colors;
        private ColorizerBeforeColorsChangedDelegate _BeforeColorsChangedDelegate;
        private ColorizerAfterColorsChangedDelegate _AfterColorsChangedDelegate;

		public Colorizer(Control aControl)
  		{
			_Control = aControl;
		}

		private void ColorChangedHandler()
		{
            TriggerBeforeChanged();
			// Only AfterApply runs here; the full Apply runs only when a new set is assigned.
			_Colors.AfterApply(_Control);
            TriggerAfterChanged();
		}
		
		public void SystemColorsChanged()
		{
			// Does nothing until a color set has been assigned.
			if (_Colors != null) _Colors.SystemColorsChanged();
		}
		
		public ControlColors Colors
		{
			get {return _Colors;}
			set
			{
                if (value == null)
                {
                    // A null set throws before any event fires.
                    throw new Exception(GetType().FullName + ".set_Colors(): value is null.");
                }
                TriggerBeforeChanged();
				// The old set is unhooked so that its later changes no longer reach this control.
				if (_Colors != null) {_Colors.Changed -= new ControlColorsChangedDelegate(ColorChangedHandler);}
				// Later Changed events come from the object Clone returns, and that is also the
				// object the Colors getter hands back.
				_Colors = value.Clone();
				_Colors.Changed += new ControlColorsChangedDelegate(ColorChangedHandler);
				_Colors.Apply(_Control);
				_Colors.AfterApply(_Control);
                TriggerAfterChanged();
			}
		}

        protected void TriggerBeforeChanged()
        {
            if (_BeforeColorsChangedDelegate != null)
            {
                _BeforeColorsChangedDelegate();
            }
        }
        
        public event ColorizerBeforeColorsChangedDelegate BeforeChanged
        {
            add
            {
                _BeforeColorsChangedDelegate = (ColorizerBeforeColorsChangedDelegate)Delegate.Combine(_BeforeColorsChangedDelegate, value);
            }
            remove
            {
                _BeforeColorsChangedDelegate = (ColorizerBeforeColorsChangedDelegate)Delegate.Remove(_BeforeColorsChangedDelegate, value);
            }
        }

        protected void TriggerAfterChanged()
        {
            if (_AfterColorsChangedDelegate != null)
            {
                _AfterColorsChangedDelegate();
            }
        }
        
        public event ColorizerAfterColorsChangedDelegate AfterChanged
        {
            add
            {
                _AfterColorsChangedDelegate = (ColorizerAfterColorsChangedDelegate)Delegate.Combine(_AfterColorsChangedDelegate, value);
            }
            remove
            {
                _AfterColorsChangedDelegate = (ColorizerAfterColorsChangedDelegate)Delegate.Remove(_AfterColorsChangedDelegate, value);
            }
        }
    }
}
