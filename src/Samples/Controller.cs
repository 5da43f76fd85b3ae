/*
 * Ties a control's click and cursor events to two virtual hooks. The constructor enables the
 * control's clicker, routes each Click of its click cycle to OnClick, and routes each SetCursor
 * request to SetCursor. Both hooks do nothing until a subclass overrides them.
 */
namespace quavono.Samples
{
	/// <summary>
	/// Summary description for Controller.
	/// </summary>
	public class Controller
	{
		private Control				_Control;

		public Controller( Control aControl )
		{
			// aControl must implement IClicker and ICursorSetter, or the casts below throw
			// InvalidCastException.
			_Control = aControl;
			((IClicker) _Control).Clicker.Enabled = true;
			((IClicker) _Control).Clicker.Cycle.Click += new ClickDelegate( ControlClickHandler );
			((ICursorSetter) _Control).CursorSetter.SetCursor += new SetCursorDelegate( ControlSetCursorHandler );
		}

		private void ControlClickHandler( Control aControl )
		{
			OnClick();
		}

		private void ControlSetCursorHandler( Control aControl )
		{
			SetCursor();
		}

        protected Control Control
        {
            get
            {
                return _Control;
            }
        }

		#region Virtual Functions

			protected virtual void SetCursor()
			{
			}

			protected virtual void OnClick()
			{
			}

		#endregion
	}
}
