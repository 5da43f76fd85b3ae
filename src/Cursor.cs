namespace quavono
{
	/// <summary>
	/// Wraps a Windows Cursor.
	/// </summary>
	public class Cursor
	{
		private System.Windows.Forms.Cursor _WindowsCursor;

		/// <summary>
		/// Returns a Default.
		/// </summary>
		public static Cursor Default
		{
			get
			{
				// Each read creates a new wrapper, so two reads of the same cursor are never the
				// same instance. Compare WindowsCursor instead.
				return new Cursor( System.Windows.Forms.Cursors.Default );
			}
		}

		/// <summary>
		/// Returns an Arrow.
		/// </summary>
		public static Cursor Arrow
		{
			get
			{
				return new Cursor( System.Windows.Forms.Cursors.Arrow );
			}
		}

		/// <summary>
		/// Returns an IBeam.
		/// </summary>
		public static Cursor IBeam
		{
			get
			{
				return new Cursor( System.Windows.Forms.Cursors.IBeam );
			}
		}

		/// <summary>
		/// Returns a WaitCursor.
		/// </summary>
		public static Cursor WaitCursor
		{
			get
			{
				return new Cursor( System.Windows.Forms.Cursors.WaitCursor );
			}
		}

		/// <summary>
		/// Returns an HSplit.
		/// </summary>
		public static Cursor HSplit
		{
			get
			{
				return new Cursor( System.Windows.Forms.Cursors.HSplit );
			}
		}

		/// <summary>
		/// Returns a VSplit.
		/// </summary>
		public static Cursor VSplit
		{
			get
			{
				return new Cursor( System.Windows.Forms.Cursors.VSplit );
			}
		}

		/// <summary>
		/// Returns a FillBucket.
		/// </summary>
		public static Cursor FillBucket
		{
			get
			{
				// This file does not import System.Windows.Forms, so this unqualified Cursors
				// refers to a Cursors type in quavono, not the Windows Forms one.
				return new Cursor( Cursors.FillBucket );
			}
		}

		/// <summary>
		/// Returns a DownArrow.
		/// </summary>
		public static Cursor DownArrow
		{
			get
			{
				return new Cursor( Cursors.DownArrow );
			}
		}

		/// <summary>
		/// Returns a LeftArrow.
		/// </summary>
		public static Cursor LeftArrow
		{
			get
			{
				return new Cursor( Cursors.LeftArrow );
			}
		}

		/// <summary>
		/// Returns a RightArrow.
		/// </summary>
		public static Cursor RightArrow
		{
			get
			{
				return new Cursor( Cursors.RightArrow );
			}
		}

		/// <summary>
		/// Returns an UpArrow.
		/// </summary>
		public static Cursor UpArrow
		{
			get
			{
				return new Cursor( Cursors.UpArrow );
			}
		}

		/// <summary>
		/// The cursor is stored as given. Null is accepted here, but it is not checked.
		/// </summary>
		public Cursor( System.Windows.Forms.Cursor aWindowsCursor )
		{
			_WindowsCursor = aWindowsCursor;
		}

		public System.Windows.Forms.Cursor WindowsCursor
		{
			get
			{
				return _WindowsCursor;
			}
			set
			{
				_WindowsCursor = value;
			}
		}

	}
}
