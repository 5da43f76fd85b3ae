/*
 * Paints a list view's outer border. Prepare caches the list view, its colors, a pen factory and
 * the zero-based border rectangle, and Paint draws the border. Cleanup releases the references,
 * and the state properties cannot be read again until Prepare runs.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
  public class ListViewPainter : Painter
  {
    private ListView _ListView;
    private ListViewColors _Colors;
    private ListViewPens _Pens;
    private Rectangle _BorderRectangle;

    /// <summary>
    /// Hot is checked first without regard to the enabled state, so a disabled list view that is
    /// hot with ShowHotBorder on gets the hot border. Otherwise the enabled state picks the normal
    /// or the disabled border.
    /// </summary>
    protected void PaintBorder(Graphics aGraphics)
    {
      if (IsHot && _Colors.ShowHotBorder) 
      {
        aGraphics.DrawRectangle(_Pens.HotBorder, _BorderRectangle);
      }
      else if (IsEnabled && _Colors.ShowBorder) 
      {
        aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
      }
      else if (IsDisabled && _Colors.ShowDisabledBorder) 
      {
        aGraphics.DrawRectangle(_Pens.DisabledBorder, _BorderRectangle);
      }
    }

    public override void Prepare(Graphics aGraphics, Control aControl)
    {
      _ListView = (ListView)aControl;
      _Colors = _ListView.Colors;
      _Pens = new ListViewPens(_Colors);
      _BorderRectangle = _ListView.Bounds.AsZeroBasisDrawRectangle;
    }

    public override void Paint(Graphics aGraphics, Control aControl)
    {
      PaintBorder(aGraphics);
    }

    public override void Cleanup(Graphics aGraphics, Control aControl)
    {
      _ListView = null;
      _Colors = null;
      _Pens = null;
    }

    public bool IsEnabled
    {
      get
      {
        return _ListView.ParentEnabled;
      }
    }

    public bool IsDisabled
    {
      get
      {
        return !_ListView.ParentEnabled;
      }
    }

    public bool IsHot
    {
      get
      {
        return _ListView.IsHot;
      }
    }

    public ListView ListView
    {
      get
      {
        return _ListView;
      }
    }

    public ListViewColors Colors
    {
      get
      {
        return _Colors;
      }
    }

    public ListViewPens PainterPens
    {
      get
      {
        return _Pens;
      }
    }

    public Rectangle BorderRectangle
    {
      get
      {
        return _BorderRectangle;
      }
    }
  }
}
