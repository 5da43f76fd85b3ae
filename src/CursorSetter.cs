/*
 * Sets the mouse cursor on behalf of a control. Set first lets the control set its own cursor,
 * then raises SetCursor so handlers can choose one through the Cursor property, and finally puts
 * any chosen cursor on the control's form.
 */
namespace quavono
{
	/// <summary>
	/// Summary description for CursorSetter.
	/// </summary>
	public class CursorSetter
	{
		private	Control					_Control;
		private Cursor					_Cursor;

		private	SetCursorDelegate			_SetCursorDelegate;

		public CursorSetter( Control aControl )
		{
			_Control = aControl;
		}

		public void Set()
		{
			_Control.SetCursor();
			TriggerSetCursor();
			// Nothing is applied when no cursor was chosen or the control has no form. Cursor is
			// never reset here, so a chosen value stays in force for later calls.
			if( _Cursor != null && _Control.Form != null )
			{
				_Control.Form.Cursor = _Cursor;
			}
		}

		#region Properties

			public Control Control
			{
				get
				{
					return _Control;
				}
			}

			public Cursor Cursor
			{
				get
				{
					return _Cursor;
				}
				set
				{
					_Cursor = value;
				}
			}

		#endregion

		#region Trigger Functions

			public void TriggerSetCursor()
			{
				if( _SetCursorDelegate != null )
				{
					_SetCursorDelegate( _Control );
				}
			}

		#endregion

		#region Events

			public event SetCursorDelegate SetCursor
			{
				add
				{
					_SetCursorDelegate = (SetCursorDelegate) Delegator.Add( _SetCursorDelegate, value );
				}
				remove
				{
					_SetCursorDelegate = (SetCursorDelegate) Delegator.Remove( _SetCursorDelegate, value );
				}
			}

		#endregion
	}
}
