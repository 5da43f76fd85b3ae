/*
 * Scrollable box made of a horizontal bar, a vertical bar and a Pan, the only children it accepts.
 * A ScrollBoxArranger owns the layout, the virtual size and the virtual scroll position, and size,
 * border, style and bar-flag changes all go through its Arrange. The Initialize overloads hand the
 * virtual size, and optionally a position and offsets, to the arranger with the scroll refresher
 * disabled, attaching that refresher the first time. With GrowVirtualSize on, a running minimum
 * keeps the virtual size from shrinking.
 */
using System;
using System.Drawing;

namespace quavono
{
	public class ScrollBox : Control, IChildren, IVirtualScrollPosition, IVirtualSizeChangeRefresher
	{
		private AnchorLink _AnchorLink;
		
		private ScrollBoxArranger _Arranger;
		private ScrollFlags _ScrollBars;
		private Children _Children;
		private Pan _Pan;
		private ScrollRefresher _ScrollRefresher;
		private ScrollBarStyle _Style;
		private HorizontalScrollBar _HorizontalScrollBar;
		private VerticalScrollBar _VerticalScrollBar;
		/// <summary>
		/// Stored from the four-argument Initialize, which passes the same values to the arranger.
		/// </summary>
		private int _HorizontalOffset;
		private int _VerticalOffset;
		
		/// <summary>
		/// When set, _MinimumVirtualSize holds the largest width and height seen since the last
		/// reset, and every new virtual size is widened to it.
		/// </summary>
		private bool _GrowVirtualSize;
		private Size _MinimumVirtualSize;
		
		private VirtualSizeChangeRefresher _VirtualSizeChangeRefresher;

		public ScrollBox()
		{
			_VirtualSizeChangeRefresher = new VirtualSizeChangeRefresher(this);
			_VirtualSizeChangeRefresher.Enabled = true;
			
			_AnchorLink = new AnchorLink(this);
			_Children = new Children(this);
			_Children.AfterChildAdded += new AfterChildAddedDelegate(AfterChildAddedHandler);
			
			_VerticalScrollBar = new VerticalScrollBar();
			_VerticalScrollBar.Parent = this;
			// The arranger sizes both bars, so they skip their own recalibration on size change
			// and do not repaint themselves automatically.
			_VerticalScrollBar.HasSizeController = true;
			_VerticalScrollBar.AutoRefresh = false;
			
			_HorizontalScrollBar = new HorizontalScrollBar();
			_HorizontalScrollBar.Parent = this;
			_HorizontalScrollBar.HasSizeController = true;
			_HorizontalScrollBar.AutoRefresh = false;

			_Pan = new Pan();
			_Pan.Parent = this;

			Colorizer.Colors = new XPThemeScrollBoxColors();
			
			_MinimumVirtualSize = Size.Empty;
			_ScrollBars = ScrollFlags.Both;

			// Built after the bars and pan exist and before SetStyle, which calls Arrange through
			// it.
			_Arranger = new ScrollBoxArranger(this);
			
			SetStyle(new NormalScrollBarStyle());

			_ScrollRefresher = new SimpleScrollRefresher(this);
			
			ColorRefresher.Enabled = true;
			
			Colors.ShowBorderChanged += new ColorsShowChangedDelegate(ColorsShowBorderChangedHandler);
		}

		public void Initialize(Size aVirtualSize)
		{
			// The child controls (such as _Panel) make it extremely slow due to refresh.
			// This should prevent it from Refreshing until we need it to.
			bool lOldRefresherEnabled = _ScrollRefresher.Enabled;
			// The prior enabled state, rather than simply true, is put back in finally, so a
			// caller that had disabled refreshing keeps it disabled even if arranging throws.
			_ScrollRefresher.Enabled = false;
			try
			{
				_Arranger.Initialize(aVirtualSize);
				
				if (_GrowVirtualSize)
				{
					// The running minimum is replaced, not maxed, with the arranger's virtual
					// size, so Initialize can lower it.
					_MinimumVirtualSize = _Arranger.VirtualSize;
				}
				
				// Attaching happens once; later Initialize calls find it attached and skip it.
				if (!_ScrollRefresher.Attached)
				{
					_ScrollRefresher.Attach();
				}
			}
			finally
			{
				_ScrollRefresher.Enabled = lOldRefresherEnabled;
			}
		}
		
		public void Initialize(Size aVirtualSize, Point aVirtualScrollPosition)
		{
			// The child controls (such as _Panel) make it extremely slow due to refresh.
			// This should prevent it from Refreshing until we need it to.
			bool lOldRefresherEnabled = _ScrollRefresher.Enabled;
			_ScrollRefresher.Enabled = false;
			try
			{
				_Arranger.Initialize(aVirtualSize, aVirtualScrollPosition);
				// The pan's view rectangle moves to the same position given to the arranger.
				_Pan.ScrollPosition = aVirtualScrollPosition;
				
				if (_GrowVirtualSize)
				{
					_MinimumVirtualSize = _Arranger.VirtualSize;
				}
				
				if (!_ScrollRefresher.Attached)
				{
					_ScrollRefresher.Attach();
				}
			}
			finally
			{
				_ScrollRefresher.Enabled = lOldRefresherEnabled;
			}
		}
		
		public void Initialize(Size aVirtualSize, Point aVirtualScrollPosition, int aHorizontalOffset, int aVerticalOffset)
		{
			// The child controls (such as _Panel) make it extremely slow due to refresh.
			// This should prevent it from Refreshing until we need it to.
			bool lOldRefresherEnabled = _ScrollRefresher.Enabled;
			_ScrollRefresher.Enabled = false;
			try
			{
				_HorizontalOffset = aHorizontalOffset;
				_VerticalOffset = aVerticalOffset;
				
				_Arranger.Initialize(aVirtualSize, aVirtualScrollPosition, aHorizontalOffset, aVerticalOffset);
				_Pan.ScrollPosition = aVirtualScrollPosition;
				
				if (_GrowVirtualSize)
				{
					_MinimumVirtualSize = _Arranger.VirtualSize;
				}
				
				if (!_ScrollRefresher.Attached)
				{
					_ScrollRefresher.Attach();
				}
			}
			finally
			{
				_ScrollRefresher.Enabled = lOldRefresherEnabled;
			}
		}
				
		private void AfterChildAddedHandler(Control aChildControl)
		{
			// Only allow scroll bars and pan
			if ( !(aChildControl is Pan ) && !(aChildControl is HorizontalScrollBar) && !(aChildControl is VerticalScrollBar) )
			{
				// Any child other than the pan or a scroll bar raises this; content belongs in the
				// Pan.
				throw new Exception(GetType().FullName + ".AfterChildAddedHandler(): Can only add children to Pan.");
			}
		}

		private void ColorsShowBorderChangedHandler(bool aNewShowBorder, bool aOldShowBorder)
		{			
			_Arranger.Arrange();
			Refresh();
		}
		
		protected override void SizeChanged(Size aNewSize, Size aOldSize, Size aDelta)
		{
			// Bars and pan are rearranged on each resize; the bars themselves ignore size changes
			// because HasSizeController is set.
			_Arranger.Arrange();
		}
		
		private void SetStyle(ScrollBarStyle aStyle)
		{
			// We want to sync scrollbar styles.
			_Style = aStyle.Clone();
			
			// Set to them.
			_HorizontalScrollBar.Style = _Style;
			_VerticalScrollBar.Style = _Style;

			// Arrange with new Layout Info.
			_Arranger.Arrange();

			// Refresh.
			Refresh();
		}
		
		private void SetVirtualSize(Size aSize)
		{
			Size lNewVirtualSize = aSize;
			
			if (_GrowVirtualSize)
			{
				// Keeps the larger of each dimension: a minimum of 500×300 and a request of
				// 400×600 give 500×600.
				_MinimumVirtualSize.Width = Math.Max(lNewVirtualSize.Width, _MinimumVirtualSize.Width);
				_MinimumVirtualSize.Height = Math.Max(lNewVirtualSize.Height, _MinimumVirtualSize.Height);
				
				lNewVirtualSize = _MinimumVirtualSize;
			}
		
			_Arranger.SetVirtualSize(lNewVirtualSize);			

			// Notified only after the arranger holds the new size.
			_VirtualSizeChangeRefresher.VirtualSizeChanged();
		}
		
		public override void Copy(Control aSource)
		{
			base.Copy(aSource);
			
			// A source that is not a ScrollBox makes this cast throw InvalidCastException.
			ScrollBox lSource = (ScrollBox) aSource;
			_AnchorLink.Copy(lSource._AnchorLink);
		}
		
		public ScrollBoxColors Colors
		{
			get
			{
				return (ScrollBoxColors) Colorizer.Colors;
			}
			set
			{
				// The handler leaves the old colors before the swap and joins the new ones after;
				// removing a freshly made delegate works because delegates to the same method and
				// target compare equal.
				Colors.ShowBorderChanged -= new ColorsShowChangedDelegate(ColorsShowBorderChangedHandler);
				Colorizer.Colors = value;
				Colors.ShowBorderChanged += new ColorsShowChangedDelegate(ColorsShowBorderChangedHandler);
			}
		}		
		
		public int EffectiveBorderThickness
		{
			get
			{
				return _Arranger.EffectiveBorderThickness;
			}
		}
		
		public HorizontalScrollBar HorizontalScrollBar
		{
			get
			{
				return _HorizontalScrollBar;
			}
		}

		public Pan Pan
		{
			get
			{
				return _Pan;
			}
		}
		
		public ScrollFlags ScrollBars
		{
			get
			{
				return _ScrollBars;
			}
			set
			{
				_ScrollBars = value;
				_Arranger.Arrange();
				Refresh();
			}
		}

		public Size UsableSize
		{
			get
			{
				int lNewWidth;
				if (_VerticalScrollBar.Visible)
				{
					// With the vertical bar visible, a width of 200 and a thickness of 17 leave
					// 183 usable; the horizontal bar reduces the height the same way.
					lNewWidth = Bounds.Width - _Style.ScrollBarThickness;
				}
				else
				{
					lNewWidth = Bounds.Width;
				}
				
				int lNewHeight;
				if (_HorizontalScrollBar.Visible)
				{
					lNewHeight = Bounds.Height - _Style.ScrollBarThickness;
				}
				else
				{
					lNewHeight = Bounds.Height;
				}
				
				return new Size(lNewWidth, lNewHeight);
			}
		}

		public VerticalScrollBar VerticalScrollBar
		{
			get
			{
				return _VerticalScrollBar;
			}
		}
		
		public Point VirtualScrollPosition
		{
			get
			{
				// Read back from the bars, while the setter and Position go through the arranger.
				return new Point(HorizontalScrollBar.VirtualScrollPosition, VerticalScrollBar.VirtualScrollPosition);			
			}
			set
			{
				_Arranger.VirtualScrollPosition = value;
			}
		}

		public bool GrowVirtualSize
		{
			get
			{
				return _GrowVirtualSize;
			}
			
			set
			{
				// Cleared first, then seeded from the current virtual size only when growth is
				// turned on.
				_MinimumVirtualSize = Size.Empty;
				
				_GrowVirtualSize = value;
				
				if (_GrowVirtualSize)
				{
					_MinimumVirtualSize = VirtualSize;
				}							
			}
		}
		
		public ScrollRefresher ScrollRefresher
		{
			get
			{
				return _ScrollRefresher;
			}
			set
			{
				// The current refresher is detached before the null check, so a null value throws
				// with the old refresher still stored but detached.
				if (_ScrollRefresher.Attached)
				{
					_ScrollRefresher.Detach();
				}
				
				if (value == null)
				{
					throw new Exception(GetType().FullName + ".Set_ScrollRefresher(): ScrollRefresher cannot be null.");
				}
							
				_ScrollRefresher = value;
							
				_ScrollRefresher.Attach();
			}
		}
		
		public Shifter Shifter
		{
			get
			{
				return _AnchorLink.Shifter;
			}
		}
		
		public Stretcher Stretcher
		{
			get
			{
				return _AnchorLink.Stretcher;
			}
		}

		public ScrollBarStyle Style
		{
			get
			{
				return _Style;
			}
			set
			{
				SetStyle(value);	
			}
		}
		
		public Size VirtualSize
		{
			get
			{
				return _Arranger.VirtualSize;
			}
			set
			{
				SetVirtualSize(value);
			}
		}
		
		Children IChildren.Children
		{
			get
			{
				return _Children;
			}
		}
		
		// IVirtualScrollPosition

		public Point Position
		{
			get
			{
				return _Arranger.VirtualScrollPosition;
			}
		}
		
		// IVirtualSizeChangeRefresher
		
		VirtualSizeChangeRefresher IVirtualSizeChangeRefresher.Refresher
		{
			get
			{
				return _VirtualSizeChangeRefresher;
			}
		}
	}
}
