/*
 * Supplies a few custom mouse cursors read from resources embedded in this assembly. Each property
 * loads its cursor on first read and keeps it in a static field, so later reads return the same
 * Cursor object. The class is sealed, has a private constructor and has only static members.
 */
namespace quavono
{
	/// <summary>
	/// Summary description for Cursors.
	/// </summary>
	public sealed class Cursors
	{
		private	static System.Windows.Forms.Cursor	_FillBucket;
		private	static System.Windows.Forms.Cursor	_DownArrow;
		private	static System.Windows.Forms.Cursor	_LeftArrow;
		private	static System.Windows.Forms.Cursor	_RightArrow;
		private	static System.Windows.Forms.Cursor	_UpArrow;

		private Cursors()
		{
		}

		private static System.Windows.Forms.Cursor LoadCursor( string aName )
		{
			// The resource name is a fixed prefix plus the file name, and it must match the
			// embedded resource's name exactly, including case.
			System.IO.Stream
				lStream = typeof(Cursors).Assembly.GetManifestResourceStream( "quavono._Core.Cursors.Cursors." + aName );
			return new System.Windows.Forms.Cursor( lStream );
		}

		public static System.Windows.Forms.Cursor FillBucket
		{
			get
			{
				if( _FillBucket == null )
				{
					_FillBucket = LoadCursor( "FillBucket.cur" );
				}
				return _FillBucket;
			}
		}

		public static System.Windows.Forms.Cursor DownArrow
		{
			get
			{
				if( _DownArrow == null )
				{
					_DownArrow = LoadCursor( "DownArrow.cur" );
				}
				return _DownArrow;
			}
		}

		public static System.Windows.Forms.Cursor LeftArrow
		{
			get
			{
				if( _LeftArrow == null )
				{
					_LeftArrow = LoadCursor( "LeftArrow.cur" );
				}
				return _LeftArrow;
			}
		}

		public static System.Windows.Forms.Cursor RightArrow
		{
			get
			{
				if( _RightArrow == null )
				{
					_RightArrow = LoadCursor( "RightArrow.cur" );
				}
				return _RightArrow;
			}
		}

		public static System.Windows.Forms.Cursor UpArrow
		{
			get
			{
				if( _UpArrow == null )
				{
					_UpArrow = LoadCursor( "UpArrow.cur" );
				}
				return _UpArrow;
			}
		}
	}
}
