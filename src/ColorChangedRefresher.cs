/*
 * Wraps each color change of a control's Colorizer in BeginUpdate and EndUpdate on the control,
 * but only when enabled, placed on a form and visible through its parents. The _Enabled field
 * starts false, so nothing happens until Enabled is set.
 */
namespace quavono
{
	/// <summary>
	/// Summary description for ColorChangedRefresher.
	/// </summary>
	public class ColorChangedRefresher
	{
		private Control _Control;
		private bool _Enabled;
		
		public ColorChangedRefresher(Control aControl)
		{
			// The control must implement IColorizer, or this cast throws.
			_Control = aControl;
			((IColorizer)_Control).Colorizer.BeforeChanged += new ColorizerBeforeColorsChangedDelegate(BeforeChangedHandler);
			((IColorizer)_Control).Colorizer.AfterChanged += new ColorizerAfterColorsChangedDelegate(AfterChangedHandler);
		}

		private void BeforeChangedHandler()
		{
            if (_Enabled && _Control.Form != null && _Control.ParentVisible)
			{
				_Control.BeginUpdate();
			}
		}

		private void AfterChangedHandler()
		{
			if (_Enabled && _Control.Form != null && _Control.ParentVisible)
			{
				_Control.EndUpdate();
			}
		}
		
		public bool Enabled
		{
			get {return _Enabled;}
			set {_Enabled = value;}
		}
	}
}
