namespace quavono
{
	/// <summary>
	/// Manages get and set of Cursor objects.
	/// </summary>
	public class CursorController
	{
		private System.Windows.Forms.Form _Form;
		private Cursor _Cursor;
		private bool _CursorSet;

		public CursorController( System.Windows.Forms.Form aForm )
		{
			_Form = aForm;
			// Seeds the wrapper from whatever cursor the form already shows.
			_Cursor = new Cursor( _Form.Cursor );
		}

		private void SetCursor( System.Windows.Forms.Cursor aCursor )
		{
			( (System.Windows.Forms.Control) _Form ).Cursor = aCursor;
			_CursorSet = true;
		}

		/// <summary>
		/// Called when a MouseMove sequence begins.
		/// </summary>
		public void StartSet()
		{
			// StartSet and EndSet bracket a mouse-move pass. Any Cursor assignment in between
			// marks the cursor as set.
			_CursorSet = false;
		}

		/// <summary>
		/// Called when a MouseMove sequence is complete.
		/// </summary>
		public void EndSet()
		{
			// if the cursor was not set during MouseMove then set it to default
			if ( !_CursorSet )
			{
				// Assigning only when the cursor differs avoids resetting an unchanged cursor on
				// every move.
				if ( ( (System.Windows.Forms.Control) _Form ).Cursor != System.Windows.Forms.Cursors.Default )
				{
					( (System.Windows.Forms.Control) _Form ).Cursor = System.Windows.Forms.Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Returns and sets the current Cursor.
		/// </summary>
		public Cursor Cursor
		{
			get
			{
				return _Cursor;
			}
			set
			{
				_Cursor = value;
				// A null value throws here, because its WindowsCursor is read.
				this.SetCursor( _Cursor.WindowsCursor );
			}
		}

	}
}
