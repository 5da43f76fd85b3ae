/*
 * Container for scrolled content whose visible controls come from an Overlapper asked about a
 * virtual rectangle. The rectangle takes its size from the pan's own size through the
 * AfterSizeChanged handler and its location from ScrollPosition, so it describes the part of the
 * content now in view. The default NullOverlapper returns every child regardless of that
 * rectangle.
 */
using System.Drawing;

namespace quavono
{
	public class Pan : Control, IChildren, IVisibleChildren
	{
		private AnchorLink _AnchorLink;
		private Children _Children;
		private Point _ScrollPosition;
		private Overlapper _Overlapper;		
		private Bounds _VirtualBounds;
		
		public Pan()
		{
			AutoRefresh = false;
			
			_AnchorLink = new AnchorLink(this);
			
			_AnchorLink.Stretcher.Width = true;
			_AnchorLink.Stretcher.Height = true;
			
			Colorizer.Colors = new XPThemePanColors();
			
			_Children = new Children(this);
			_Overlapper = new NullOverlapper(_Children.Controls);
			_VirtualBounds = new Bounds();			
			// On InitializeComponent, the order is:
			// _ScrollBar.Initialize();
			// _Pan.Initialize();
			// Thus _Pan.Initialize() will override anything we've set here, so we simply bind to a event for it.
			Bounds.AfterSizeChanged += new BoundsAfterSizeChangedDelegate(BoundsAfterSizeChangedHandler);
		}

		private void BoundsAfterSizeChangedHandler(Bounds aBounds, Size aNewSize, Size aOldSize, Size aDelta)
		{
			_VirtualBounds.Size = aNewSize;
		}

		public Point ScrollPosition
		{
			get
			{
				return _ScrollPosition;
			}
			set
			{
				_ScrollPosition = value;
				// Moving the rectangle here is what lets an Overlapper pick controls for the new
				// view.
				_VirtualBounds.Location = _ScrollPosition;
			}
		}

		public Children Children
		{
			get
			{
				return _Children;
			}
		}
		
		public PanColors Colors
		{
			get
			{
				return (PanColors) Colorizer.Colors;
			}
			set
			{
				Colorizer.Colors = value;
			}
		}
		
		public ControlCollection Controls
		{
			get
			{
				return _Children.Controls;
			}
		}
		
		public Overlapper Overlapper
		{
			get
			{
				return _Overlapper;
			}
			set
			{
				// Null puts back a NullOverlapper over the children, so the visible list is never
				// requested from a null Overlapper.
				if (value == null)
				{
					_Overlapper = new NullOverlapper(_Children.Controls);
				}
				else
				{
					_Overlapper = value;
				}
			}
		}
		
		Children IChildren.Children
		{
			get
			{
				return _Children;
			}
		}
		
		ControlCollection IVisibleChildren.Controls
		{
			get
			{
				return _Overlapper.GetControls(_VirtualBounds);
			}
		}
	}
}
