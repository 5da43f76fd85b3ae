/*
 * Reports a Control's scroll position, taken from its parent when the parent is a Pan and empty
 * otherwise, limited to the axes allowed by ScrollFlags. Each read of ScrollPosition refreshes
 * both stored fields from the parent.
 */
using System.Drawing;
namespace quavono
{
	public class Scroller
	{
    private Control _Owner;
    private ScrollFlags _ScrollFlags;
    /// <summary>
    /// The raw position with disallowed axes zeroed; refreshed only by the ScrollFlags setter and
    /// the ScrollPosition getter.
    /// </summary>
    private Point _AdjustedScrollPosition;
    private Point _ScrollPosition;

    public Scroller(Control aOwner)
    {
      _Owner = aOwner;
      _ScrollFlags = ScrollFlags.Both;
    }

    private Point CalculateScrollPosition()
    {
      Point l_Point = new Point();
      // Example: raw (15,40) with Vertical gives (0,40); any flag value other than the three named
      // gives (0,0).
      switch (_ScrollFlags)
      {
        case ScrollFlags.Both:
          l_Point = new Point(_ScrollPosition.X, _ScrollPosition.Y);
          break;
        case ScrollFlags.Vertical:
          l_Point = new Point(0, _ScrollPosition.Y);
          break;
        case ScrollFlags.Horizontal:
          l_Point = new Point(_ScrollPosition.X, 0);
          break;
        default:
          l_Point = Point.Empty;
          break;
      }
      return l_Point;
    }

    public ScrollFlags ScrollFlags
    {
      get { return _ScrollFlags; }
      set
      {
        // Uses the raw position from the last ScrollPosition read; a parent's newer position is
        // only seen on the next read.
        _ScrollFlags = value; 
        // Limit the returned value.
        _AdjustedScrollPosition = this.CalculateScrollPosition();
      }
    }

    public Point ScrollPosition
    {
      get
      {
        if (_Owner.Parent is Pan)
        {
          _ScrollPosition = ((Pan)_Owner.Parent).ScrollPosition;
          _AdjustedScrollPosition = this.CalculateScrollPosition();
          return _AdjustedScrollPosition;
        }
        else
        {
          _ScrollPosition = Point.Empty;
          _AdjustedScrollPosition = Point.Empty;
          return _AdjustedScrollPosition;
        }
      }
    }
	}
}
