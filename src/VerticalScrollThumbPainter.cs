/*
 * Paints a vertical scroll thumb: a fill, then a border (or an accent line on the left edge if no
 * border is shown), then a bumper bar at each end. Prepare reads the thumb's colors, style and
 * size and works out every rectangle and point, and Paint only draws from them. Fill, border and
 * accent prefer the pressed look, then hot, then enabled or disabled, and a translucent pressed or
 * hot color gets the normal color drawn under it first. Bumpers have no pressed look, and Cleanup
 * clears the object references but leaves the geometry.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono {
  public class VerticalScrollThumbPainter : Painter {

    #region Members

      private VerticalScrollThumb _VerticalScrollThumb;

      private ScrollThumbColors _Colors;
      private ScrollThumbBrushes _Brushes;
      private ScrollThumbPens _Pens;

      private Rectangle _FillRectangle;
      private Rectangle _BorderRectangle;

      private ScrollBarStyle _Style;

      private Rectangle _TopBumperRectangle;
      private Rectangle _BottomBumperRectangle;

      private Point _AccentStart;
      private Point _AccentEnd;

    #endregion

    #region Colors

      /// <summary>
      /// Some fill is always painted, because the last two branches cover both enabled states and
      /// need no Show flag.
      /// </summary>
      protected void PaintFill(Graphics aGraphics) {
        if (IsDown && _Colors.ShowDownFill) {
          if (IsTranslucent(_Colors.DownFill)) aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
          aGraphics.FillRectangle(_Brushes.DownFill, _FillRectangle);
        } else if (IsHot && _Colors.ShowHotFill) {
          if (IsTranslucent(_Colors.HotFill)) aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
          aGraphics.FillRectangle(_Brushes.HotFill, _FillRectangle);
        } else if (IsEnabled) aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
        else if (IsDisabled) aGraphics.FillRectangle(_Brushes.DisabledFill, _FillRectangle);
      }

      /// <summary>
      /// Follows the same order as PaintFill, outlining _BorderRectangle with pens; Paint calls it
      /// only when ShowBorder is on.
      /// </summary>
      protected void PaintBorder(Graphics aGraphics) {
        if (IsDown && _Colors.ShowDownBorder) {
          if (IsTranslucent(_Colors.DownBorder)) aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
          aGraphics.DrawRectangle(_Pens.DownBorder, _BorderRectangle);
        } else if (IsHot && _Colors.ShowHotBorder) {
          if (IsTranslucent(_Colors.HotBorder)) aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
          aGraphics.DrawRectangle(_Pens.HotBorder, _BorderRectangle);
        } else if (IsEnabled) aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
        else if (IsDisabled) aGraphics.DrawRectangle(_Pens.DisabledBorder, _BorderRectangle);
      }

      /// <summary>
      /// Draws a line from _AccentStart to _AccentEnd; Paint calls it only when ShowBorder is off
      /// and ShowAccent is on.
      /// </summary>
      protected void PaintAccent(Graphics aGraphics) {
        if (IsDown && _Colors.ShowDownAccent) {
          if (IsTranslucent(_Colors.DownAccent)) aGraphics.DrawLine(_Pens.Accent, _AccentStart, _AccentEnd);
          aGraphics.DrawLine(_Pens.DownAccent, _AccentStart, _AccentEnd);
        } else if (IsHot && _Colors.ShowHotAccent) {
          if (IsTranslucent(_Colors.HotAccent)) aGraphics.DrawLine(_Pens.Accent, _AccentStart, _AccentEnd);
          aGraphics.DrawLine(_Pens.HotAccent, _AccentStart, _AccentEnd);
        } else if (IsEnabled) aGraphics.DrawLine(_Pens.Accent, _AccentStart, _AccentEnd);
        else if (IsDisabled) aGraphics.DrawLine(_Pens.DisabledAccent, _AccentStart, _AccentEnd);
      }

      /// <summary>
      /// There is no pressed state here, so a pressed thumb that is not hot gets the enabled bumper
      /// color.
      /// </summary>
      protected void PaintBumpers(Graphics aGraphics) {
        if (IsHot && _Colors.ShowHotBumper) {
          if (IsTranslucent(_Colors.HotBumper)) {
            aGraphics.FillRectangle(_Brushes.Bumper, _TopBumperRectangle);
            aGraphics.FillRectangle(_Brushes.Bumper, _BottomBumperRectangle);
          }
          aGraphics.FillRectangle(_Brushes.HotBumper, _TopBumperRectangle);
          aGraphics.FillRectangle(_Brushes.HotBumper, _BottomBumperRectangle);
        } else if (IsEnabled) {
          aGraphics.FillRectangle(_Brushes.Bumper, _TopBumperRectangle);
          aGraphics.FillRectangle(_Brushes.Bumper, _BottomBumperRectangle);
        } else if (IsDisabled) {
          aGraphics.FillRectangle(_Brushes.DisabledBumper, _TopBumperRectangle);
          aGraphics.FillRectangle(_Brushes.DisabledBumper, _BottomBumperRectangle);
        }
      }

    #endregion

    #region Control

      /// <summary>
      /// A bumper BumperThickness high closes each end, and the accent runs down the left edge
      /// like the runner's; a thumb 40 high gets bumpers at y 0 and 38 and an accent from (0,0) to
      /// (0,39).
      /// </summary>
      public override void Prepare(Graphics aGraphics, Control aControl) {
        // Brushes and pens are built anew from the colors on each Prepare.
        _VerticalScrollThumb = (VerticalScrollThumb)aControl;
        _Colors = _VerticalScrollThumb.Colors;
        _Brushes = new ScrollThumbBrushes(_Colors);
        _Pens = new ScrollThumbPens(_Colors);
        _Style = _VerticalScrollThumb.Style;
        _FillRectangle = _VerticalScrollThumb.Bounds.AsZeroBasisRectangle;
        _BorderRectangle = _VerticalScrollThumb.Bounds.AsZeroBasisDrawRectangle;
        // Bumpers are BumperLength wide from the left edge, not the full width. A thumb 50 high
        // with BumperThickness 3 gets its bottom bumper on rows 47 to 49.
        _TopBumperRectangle = new Rectangle(0, 0, _Style.BumperLength, _Style.BumperThickness);
        _BottomBumperRectangle = new Rectangle(0, _FillRectangle.Height - _Style.BumperThickness, _Style.BumperLength, _Style.BumperThickness);
        _AccentStart = new Point(0, 0);
        _AccentEnd = new Point(0, _FillRectangle.Height - 1);
      }

      /// <summary>
      /// Border and accent are alternatives: with ShowBorder on, the accent is never drawn. Bumpers
      /// are painted last, so they sit on top of the fill and the border.
      /// </summary>
      public override void Paint(Graphics aGraphics, Control aControl) {
        PaintFill(aGraphics);
        if (_Colors.ShowBorder) PaintBorder(aGraphics);
        else if (_Colors.ShowAccent) PaintAccent(aGraphics);
        PaintBumpers(aGraphics);
      }


      /// <summary>
      /// The rectangles and accent points keep their values after the references are cleared.
      /// </summary>
      public override void Cleanup(Graphics aGraphics, Control aControl) {
        _VerticalScrollThumb = null;
        _Colors = null;
        _Brushes = null;
        _Pens = null;
        _Style = null;
      }

    #endregion
    
    #region Helper Properties

      private bool IsEnabled {
        get {
          return _VerticalScrollThumb != null ? _VerticalScrollThumb.ParentEnabled : _VerticalScrollThumb.ParentEnabled;
        }
      }

      private bool IsDisabled{
        get {
          return _VerticalScrollThumb != null ? !_VerticalScrollThumb.ParentEnabled : !_VerticalScrollThumb.ParentEnabled;
        }
      }

      /// <summary>
      /// IsHot and IsDown are read separately, so a thumb that is both pressed and hot shows the
      /// pressed fill, border and accent but the hot bumpers.
      /// </summary>
      private bool IsHot {
        get {
          return _VerticalScrollThumb.IsHot;
        }
      }

      private bool IsDown {
        get {
          return _VerticalScrollThumb != null ? _VerticalScrollThumb.IsDown : _VerticalScrollThumb.IsDown;
        }
      }

    #endregion

    #region Properties

      /// <summary>
      /// These getters return the values Prepare cached; the object ones are null before Prepare
      /// and after Cleanup.
      /// </summary>
      public VerticalScrollThumb VerticalScrollThumb {
        get {
          return _VerticalScrollThumb;
        }
      }

      public ScrollThumbColors Colors {
        get {
          return _Colors;
        }
      }

      public ScrollThumbBrushes Brushes {
        get {
          return _Brushes;
        }
      }

      public ScrollThumbPens Pens {
        get {
          return _Pens;
        }
      }

      public Rectangle FillRectangle {
        get {
          return _FillRectangle;
        }
      }

      public Rectangle BorderRectangle {
        get {
          return _BorderRectangle;
        }
      }

      public ScrollBarStyle Style {
        get {
          return _Style;
        }
      }

      public Rectangle TopBumperRectangle {
        get {
          return _TopBumperRectangle;
        }
      }

      public Rectangle BottomBumperRectangle {
        get {
          return _BottomBumperRectangle;
        }
      }

    #endregion

  }

}
