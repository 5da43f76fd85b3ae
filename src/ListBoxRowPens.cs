/*
 * Makes GDI+ pens from a list box row's colors. Each getter builds a new Pen from the color read
 * at that moment, so later color changes show in the next pen fetched.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
  public class ListBoxRowPens
  {
    private ListBoxRowColors _Colors;

    public ListBoxRowPens(ListBoxRowColors aListBoxRowColors)
    {
      _Colors = aListBoxRowColors;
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

    public Pen DisabledSelectedBorder
    {
      get
      {
        return new Pen(_Colors.DisabledSelectedBorder);
      }
    }

    public Pen SelectedBorder
    {
      get
      {
        return new Pen(_Colors.SelectedBorder);
      }
    }

    public Pen Focus
    {
      get
      {
        Pen Result;

        Result = new Pen(_Colors.Focus);
        // The focus pen is dotted, and its dot pattern starts 2 units in.
        Result.DashOffset = 2;
        Result.DashStyle = DashStyle.Dot;

        return Result;
      }
    }
  }
}
