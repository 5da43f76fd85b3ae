/*
 * Owns one offscreen bitmap, one lock counter and one cache mode, and hands all three to every
 * blaster it builds, so they all draw into the same buffer under the same lock and cache state.
 * The form set on the deck is passed on to the eight built-in blasters. When cache mode ends, the
 * collected rectangle is copied from the buffer onto the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace quavono
{
	public class PaintDeck
	{		
		private Form _Form;
		private Bitmap _Offscreen;
		private BooleanStateCounter _Locked;
		private CacheMode _CacheMode;

		private MainPaintPlanner _MainPaintPlanner;

		private FormBlaster _FormBlaster;
		private ControlBlaster _ControlBlaster;
		private ScrollBlaster _ScrollBlaster;
		private HotControlBlaster _HotControlBlaster;
		private DragBlaster _DragBlaster;
		private PopupBlaster _PopupBlaster;
		private XORBlaster _XORBlaster;
		private BillboardBlaster _BillboardBlaster;

		public PaintDeck( FormOverlayHub aFormOverlayHub )
		{
			_Locked = new BooleanStateCounter();
			_Locked.IncrementOnTrue = true;
			_CacheMode = new CacheMode();
			_CacheMode.Ended += new CacheModeEndedDelegate( CacheModeEndedHandler );
			// The buffer is sized to the primary monitor's maximized window size and uses
			// premultiplied 32-bit ARGB.
			Size resolution = SystemInformation.PrimaryMonitorMaximizedWindowSize;

			_Offscreen = new Bitmap
				( resolution.Width, resolution.Height,
				System.Drawing.Imaging.PixelFormat.Format32bppPArgb );

			// The planner is created before the blaster fields below are assigned, so its
			// constructor sees this deck's blaster properties as null.
			_MainPaintPlanner = CreatePaintPlanner();
				
			_FormBlaster = new FormBlaster( _Offscreen, _Locked,
				_CacheMode, aFormOverlayHub );
			_ControlBlaster = new ControlBlaster( _Offscreen, _Locked, _CacheMode );
			_HotControlBlaster = new HotControlBlaster( _Offscreen, _Locked, _CacheMode );
			_DragBlaster = new DragBlaster( _Offscreen, _Locked, _CacheMode );
			_ScrollBlaster = new ScrollBlaster( _Offscreen, _Locked, _CacheMode );
			_PopupBlaster = new PopupBlaster( _Offscreen, _Locked, _CacheMode );
			_XORBlaster = new XORBlaster( _Offscreen, _Locked, _CacheMode );
			_BillboardBlaster = new BillboardBlaster( _Offscreen, _Locked, _CacheMode );
			// After the form paints, the hot-control blaster is the one notified.
			_FormBlaster.IAfterFormPaint = _HotControlBlaster;
		}

		~PaintDeck()
		{
			GarbageCollectorLog.Collected( this );
		}

		private MainPaintPlanner CreatePaintPlanner()
		{
			object[] parameters = { this };

			MainPaintPlanner planner = ( MainPaintPlanner )Activator.CreateInstance
				( GetPaintPlannerType(), parameters );

			return planner;
		}

		/// <summary>
		/// Subclasses override this to use their own planner type. That type needs a constructor
		/// taking a PaintDeck.
		/// </summary>
		protected virtual Type GetPaintPlannerType()
		{
			return typeof( MainPaintPlanner );
		}

		public BillboardBlaster BillboardBlaster
		{
			get{ return _BillboardBlaster; }
		}

		public ControlBlaster ControlBlaster
		{
			get{ return _ControlBlaster; }
		}

		public HotControlBlaster HotControlBlaster
		{
			get{ return _HotControlBlaster; }
		}

		public DragBlaster DragBlaster
		{
			get{ return _DragBlaster; }
		}

		public ScrollBlaster ScrollBlaster
		{
			get{ return _ScrollBlaster; }
		}

		public FormBlaster FormBlaster
		{
			get{ return _FormBlaster; }
		}

		public PopupBlaster PopupBlaster
		{
			get{ return _PopupBlaster; }
		}

		public XORBlaster XORBlaster
		{
			get{ return _XORBlaster; }
		}

		/// <summary>
		/// The type needs a constructor taking (Bitmap, BooleanStateCounter, CacheMode). The
		/// blaster gets the form current at creation time; setting Form later updates only the
		/// eight built-in blasters.
		/// </summary>
		public Blaster CreateBlaster( Type aBlasterType )
		{
			object[] parameters = { _Offscreen, _Locked, _CacheMode };

			Blaster blaster = ( Blaster )Activator.CreateInstance
				( aBlasterType, parameters );

			blaster.Form = _Form;
			return blaster;
		}

		private void CacheModeEndedHandler()
		{
			// Uses the same rectangle for source and destination, because buffer coordinates map
			// one-to-one onto the form. This needs Form to be set first.
			if( _CacheMode.CacheRectangle != Rectangle.Empty )
			{
				using( Graphics graphics = _Form.CreateGraphics() )
				{
					graphics.DrawImage( _Offscreen, _CacheMode.CacheRectangle,
						_CacheMode.CacheRectangle, GraphicsUnit.Pixel );
				}
			}
		}

		/// <summary>
		/// Each call is logged with its caller and then sets the shared lock counter.
		/// </summary>
		public void Lock( object aCaller )
		{
			PaintLog.Lock( aCaller );
			_Locked.Value = true;
		}

		public void Unlock( object aCaller )
		{
			PaintLog.Unlock( aCaller );
			_Locked.Value = false;
		}

		public void StartCacheMode()
		{
			_CacheMode.Start();
		}

		public void EndCacheMode()
		{
			_CacheMode.End();
		}

		public bool Locked
		{
			get{ return _Locked.Value; }
		}

		public Form Form
		{
			set
			{
				_Form = value;
				_FormBlaster.Form = _Form;
				_ControlBlaster.Form = _Form;
				_HotControlBlaster.Form = _Form;
				_DragBlaster.Form = _Form;
				_ScrollBlaster.Form = _Form;
				_PopupBlaster.Form = _Form;
				_XORBlaster.Form = _Form;
				_BillboardBlaster.Form = _Form;
			}
			get
			{
				return _Form;
			}
		}
		public Bitmap Offscreen
		{
			get{ return _Offscreen; }
		}

		public MainPaintPlanner MainPaintPlanner
		{
			get{ return _MainPaintPlanner; }
		}
	}
}
