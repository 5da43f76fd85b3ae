/*
 * Builds a new Pen on every read from a list view's current border, hot border or disabled border
 * color.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
  public class ListViewPens
  {
    private ListViewColors _Colors;

    public ListViewPens(ListViewColors aListViewColors)
    {
      _Colors = aListViewColors;
    }

    public Pen Border
    {
      get
      {
        return new Pen(_Colors.Border);
      }
    }
  
    public Pen HotBorder
    {
      get
      {
        return new Pen(_Colors.HotBorder);
      }
    }

    public Pen DisabledBorder
    {
      get
      {
        return new Pen(_Colors.DisabledBorder);
      }
    }
  }
}
