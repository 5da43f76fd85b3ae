/*
 * Paints the track of a vertical scroll bar: a margin fill over the whole control, a runner
 * against the right edge, and a stop bar at each end of the runner. Prepare caches the bar, its
 * two arrow buttons, its colors, style and scrolling model, and builds brushes and pens. Paint
 * recomputes the rectangles from the buttons' current bounds before drawing, so Prepare must come
 * first. The enabled or disabled look follows the parent's enabled state, and a stop lights up
 * while the thumb is dragged to its end.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace quavono {
  public partial class VerticalScrollBarPainter : Painter {

    #region Members

      private VerticalScrollBar _VerticalScrollBar;

      private ScrollBarColors _Colors;
      private ScrollBarBrushes _Brushes;
      private ScrollBarPens _Pens;

      private Rectangle _FillRectangle;

      private ScrollingModel _ScrollingModel;
      private ScrollBarStyle _Style;

      private Rectangle _RunnerRectangle;
      private Rectangle _TopStopRectangle;
      private Rectangle _BottomStopRectangle;

      private ScrollButton _TopButton;
      private ScrollButton _BottomButton;

    #endregion

    #region Paint

      /// <summary>
      /// The margin brush covers the whole control; Paint draws the runner and stops over it
      /// afterwards.
      /// </summary>
      protected void PaintFill(Graphics aGraphics) {
        if (IsEnabled) aGraphics.FillRectangle(_Brushes.RunnerMargin, _FillRectangle);
        else if (IsDisabled) aGraphics.FillRectangle(_Brushes.DisabledRunnerMargin, _FillRectangle);
      }
      
      protected void PaintRunner(Graphics aGraphics) {
        if (IsEnabled) {
          aGraphics.FillRectangle(_Brushes.Runner, _RunnerRectangle);
          // The accent is a line down the runner's left column, from Top to Bottom - 1, which is
          // the runner's last row because Rectangle.Bottom is exclusive.
          aGraphics.DrawLine(
            _Pens.RunnerAccent, _RunnerRectangle.Left, _RunnerRectangle.Top, _RunnerRectangle.Left, _RunnerRectangle.Bottom-1
          );
        } else if (IsDisabled) {
          aGraphics.FillRectangle(_Brushes.DisabledRunner, _RunnerRectangle);
          aGraphics.DrawLine(
            _Pens.DisabledRunnerAccent, _RunnerRectangle.Left, _RunnerRectangle.Top, _RunnerRectangle.Left, _RunnerRectangle.Bottom-1
          );
        }
      }

      protected void PaintStops(Graphics aGraphics) {
        if (IsEnabled) {
          aGraphics.FillRectangle(_Brushes.Stop, _TopStopRectangle);
          aGraphics.FillRectangle(_Brushes.Stop, _BottomStopRectangle);
        } else if (IsDisabled) {
          aGraphics.FillRectangle(_Brushes.DisabledStop, _TopStopRectangle);
          aGraphics.FillRectangle(_Brushes.DisabledStop, _BottomStopRectangle);
        }
        // The hot overlay goes over the base stop color. Only one stop is lit per paint, and the
        // top one wins if both tests pass.
        if (IsTopStopHot) aGraphics.FillRectangle(_Brushes.HotStop, _TopStopRectangle);
        else if (IsBottomStopHot) aGraphics.FillRectangle(_Brushes.HotStop, _BottomStopRectangle);
      }

    #endregion

    #region Rectangles

      /// <summary>
      /// The stops sit against the inner ends of the arrow buttons and the runner fills the gap
      /// between them, all flush with the right edge like the thumb. A 200 high bar with the
      /// normal style gets stops at y 14 and 183 and a runner from 17 to 183, columns 3 to 15.
      /// </summary>
      private void CalculateRectangles() {
        int lWidth = _FillRectangle.Width;
        // Each piece's x is the width minus its own width, so a bar 20 wide with RunnerThickness
        // 12 puts the runner on columns 8 to 19.
        _TopStopRectangle = new Rectangle(lWidth - _Style.StopLength, _TopButton.Bounds.Bottom, _Style.StopLength, _Style.StopThickness);
        _BottomStopRectangle = new Rectangle(lWidth - _Style.StopLength, _BottomButton.Bounds.Top - _Style.StopThickness, _Style.StopLength, _Style.StopThickness);
        _RunnerRectangle = new Rectangle(lWidth - _Style.RunnerThickness, _TopStopRectangle.Bottom, _Style.RunnerThickness, _BottomStopRectangle.Top - _TopStopRectangle.Bottom);
      }

    #endregion

    #region Control

      public override void Prepare(Graphics aGraphics, Control aControl) {
        _VerticalScrollBar = (VerticalScrollBar)aControl;
        _TopButton = _VerticalScrollBar.TopButton;
        _BottomButton = _VerticalScrollBar.BottomButton;
        _Colors = _VerticalScrollBar.Colors;
        _Brushes = new ScrollBarBrushes(_Colors);
        _Pens = new ScrollBarPens(_Colors);
        _FillRectangle = _VerticalScrollBar.Bounds.AsZeroBasisRectangle;
        _ScrollingModel = _VerticalScrollBar.ScrollingModel;
        _Style = _VerticalScrollBar.Style;
      }

      public override void Paint(Graphics aGraphics, Control aControl) {
        // The rectangles are worked out on every Paint, not in Prepare, so they follow the
        // buttons' bounds as they are at drawing time.
        CalculateRectangles();
        PaintFill(aGraphics);
        PaintRunner(aGraphics);
        PaintStops(aGraphics);
      }

      /// <summary>
      /// Only references are cleared; the rectangles keep their last values.
      /// </summary>
      public override void Cleanup(Graphics aGraphics, Control aControl) {
        _VerticalScrollBar = null;
        _TopButton = null;
        _BottomButton = null;
        _Colors = null;
        _Brushes = null;
        _Pens = null;
        _ScrollingModel = null;
        _Style = null;
      }

    #endregion
    
    #region Helper Properties

      /// <summary>
      /// Reads the parent's enabled state, not the bar's own; IsDisabled is its negation.
      /// </summary>
      public bool IsEnabled {
        get {
          return _VerticalScrollBar.ParentEnabled;
        }
      }

      public bool IsDisabled{
        get {
          return !_VerticalScrollBar.ParentEnabled;
        }
      }

      /// <summary>
      /// Lit only when the colors allow a hot stop, the thumb is at the top, and the thumb is being
      /// dragged without the drag ending.
      /// </summary>
      public bool IsTopStopHot {
        get {
          return _Colors.ShowHotStop   && _ScrollingModel.ThumbAtTop && 
                _VerticalScrollBar.Thumb.Dragging && !_VerticalScrollBar.Thumb.DragEnding;
        }
      }

      public bool IsBottomStopHot {
        get {
          return _Colors.ShowHotStop   && _ScrollingModel.ThumbAtBottom && 
                _VerticalScrollBar.Thumb.Dragging && !_VerticalScrollBar.Thumb.DragEnding;
        }
      }

    #endregion

    #region Properties

      /// <summary>
      /// These getters return Prepare's cached values; the rectangle getters give what the last
      /// Paint computed.
      /// </summary>
      public VerticalScrollBar VerticalScrollBar {
        get {
          return _VerticalScrollBar;
        }
      }

      public ScrollBarColors Colors {
        get {
          return _Colors;
        }
      }

      public ScrollBarBrushes Brushes {
        get {
          return _Brushes;
        }
      }

      public ScrollBarPens Pens {
        get {
          return _Pens;
        }
      }

      public Rectangle FillRectangle {
        get {
          return _FillRectangle;
        }
      }

      public ScrollingModel ScrollingModel {
        get {
          return _ScrollingModel;
        }
      }

      public ScrollBarStyle Style {
        get {
          return _Style;
        }
      }

      public Rectangle RunnerRectangle {
        get {
          return _RunnerRectangle;
        }
      }

      public Rectangle TopStopRectangle {
        get {
          return _TopStopRectangle;
        }
      }

      public Rectangle BottomStopRectangle {
        get {
          return _BottomStopRectangle;
        }
      }

      public ScrollButton TopButton {
        get {
          return _TopButton;
        }
      }

      public ScrollButton BottomButton {
        get {
          return _BottomButton;
        }
      }

    #endregion

  }

}
