/*
 * Gives one control a set of nine calculated-bounds objects, each built from that same control.
 * Every property creates its object on first read, stores it in its own field and returns that
 * same instance on every later read, so nothing is built for kinds that are never asked for. The
 * objects share no state through this class other than the control reference passed to each
 * constructor.
 */
namespace quavono
{
	public class CalculatedBounds
	{
		/// <summary>
		/// Only the control is kept here; no calculated-bounds object exists until its property is
		/// read.
		/// </summary>
		public CalculatedBounds( Control aControl)
		{
			_Control = aControl;
		}

		Control _Control;

		public ScrolledBounds Scrolled
		{
			get
			{
				// A null field means not yet created; once set it is never replaced or cleared, so
				// callers may hold on to the returned object.
				if ( _ScrolledBounds == null )
				{
					_ScrolledBounds = new ScrolledBounds( _Control );
				}

				return _ScrolledBounds;
			}
		}
		ScrolledBounds _ScrolledBounds;

		public FormBounds Form
		{
			get
			{
				if ( _FormBounds == null )
				{
					_FormBounds = new FormBounds( _Control );
				}

				return _FormBounds;
			}
		}
		FormBounds _FormBounds;

		public FormScrolledBounds FormScrolled
		{
			get
			{
				if ( _FormScrolledBounds == null )
				{
					_FormScrolledBounds = new FormScrolledBounds( _Control );
				}

				return _FormScrolledBounds;
			}
		}
		FormScrolledBounds _FormScrolledBounds;

		public FormClippedBounds FormClipped
		{
			get
			{
				if ( _FormClippedBounds == null )
				{
					_FormClippedBounds = new FormClippedBounds( _Control );
				}

				return _FormClippedBounds;
			}
		}
		FormClippedBounds _FormClippedBounds;

		public FormScrolledClippedBounds FormScrolledClipped
		{
			get
			{
				if ( _FormScrolledClippedBounds == null )
				{
					_FormScrolledClippedBounds = new FormScrolledClippedBounds( _Control );
				}

				return _FormScrolledClippedBounds;
			}
		}
		FormScrolledClippedBounds _FormScrolledClippedBounds;

		public PanBounds Pan
		{
			get
			{
				if ( _PanBounds == null )
				{
					_PanBounds = new PanBounds( _Control );
				}

				return _PanBounds;
			}
		}
		PanBounds _PanBounds;

		public PanScrolledBounds PanScrolled
		{
			get
			{
				if ( _PanScrolledBounds == null )
				{
					_PanScrolledBounds = new PanScrolledBounds( _Control );
				}

				return _PanScrolledBounds;
			}
		}
		PanScrolledBounds _PanScrolledBounds;

		public PanClippedBounds PanClipped
		{
			get
			{
				if ( _PanClippedBounds == null )
				{
					_PanClippedBounds = new PanClippedBounds( _Control );
				}

				return _PanClippedBounds;
			}
		}
		PanClippedBounds _PanClippedBounds;

		public PanScrolledClippedBounds PanScrolledClipped
		{
			get
			{
				if ( _PanScrolledClippedBounds == null )
				{
					_PanScrolledClippedBounds = new PanScrolledClippedBounds( _Control );
				}

				return _PanScrolledClippedBounds;
			}
		}
		PanScrolledClippedBounds _PanScrolledClippedBounds;

		public FocusBounds Focus
		{
			get
			{
				// Same first-read creation as the other properties, cached in _Focus.
				if ( _Focus == null )
				{
					_Focus = new FocusBounds( _Control );
				}

				return _Focus;
			}
		}
		FocusBounds _Focus;

	}
}
