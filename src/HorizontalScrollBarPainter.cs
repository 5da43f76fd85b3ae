/*
 * Paints the background of a horizontal scroll bar: the margin fill, a thin runner track with a
 * top accent line, and a stop block at the inner end of each arrow button. Prepare caches the bar,
 * its buttons, colors, style and scrolling model. Paint recomputes the stop and runner rectangles
 * from the buttons' current bounds, then draws fill, runner and stops in that order, and Cleanup
 * drops the references. Enabled or disabled colors follow the bar's ParentEnabled, and a stop
 * turns hot while the thumb is dragged against its end.
 */
using System.Drawing;

namespace quavono
{
    public partial class HorizontalScrollBarPainter : Painter
    {
        HorizontalScrollBar _HorizontalScrollBar;
        ScrollBarColors _Colors;
        ScrollBarBrushes _Brushes;
        ScrollBarPens _Pens;
        Rectangle _FillRectangle;
        ScrollingModel _ScrollingModel;
        ScrollBarStyle _Style;
        Rectangle _RunnerRectangle;
        Rectangle _LeftStopRectangle;
        Rectangle _RightStopRectangle;
        ScrollButton _LeftButton;
        ScrollButton _RightButton;

        /// <summary>
        /// Covers the whole bar with the runner margin color, or with its disabled form when the
        /// parent is not enabled; later steps paint over it.
        /// </summary>
        protected void PaintFill(Graphics aGraphics)
        {
            if (IsEnabled)
                aGraphics.FillRectangle(_Brushes.RunnerMargin, _FillRectangle);
            else
                if (IsDisabled)
                    aGraphics.FillRectangle(_Brushes.DisabledRunnerMargin, _FillRectangle);
        }

        protected void PaintRunner(Graphics aGraphics)
        {
            if (IsEnabled)
            {
                aGraphics.FillRectangle(_Brushes.Runner, _RunnerRectangle);
                // The accent spans the runner's top row; Right - 1 keeps the last pixel inside the
                // runner because DrawLine includes both end points.
                aGraphics.DrawLine(_Pens.RunnerAccent, _RunnerRectangle.Left, _RunnerRectangle.Top, _RunnerRectangle.Right - 1, _RunnerRectangle.Top);
            }
            else
            {
                if (IsDisabled)
                {
                    aGraphics.FillRectangle(_Brushes.DisabledRunner, _RunnerRectangle);
                    aGraphics.DrawLine(_Pens.DisabledRunnerAccent, _RunnerRectangle.Left, _RunnerRectangle.Top, _RunnerRectangle.Right - 1, _RunnerRectangle.Top);
                }
            }
        }

        protected void PaintStops(Graphics aGraphics)
        {
            if (IsEnabled)
            {
                aGraphics.FillRectangle(_Brushes.Stop, _LeftStopRectangle);
                aGraphics.FillRectangle(_Brushes.Stop, _RightStopRectangle);
            }
            else if (IsDisabled)
            {
                aGraphics.FillRectangle(_Brushes.DisabledStop, _LeftStopRectangle);
                aGraphics.FillRectangle(_Brushes.DisabledStop, _RightStopRectangle);
            }
            // The hot color is laid over the stop already filled above, so the hot stop replaces
            // the normal one; when both ends report hot, only the left one is painted hot.
            if (IsLeftStopHot)
               aGraphics.FillRectangle(_Brushes.HotStop, _LeftStopRectangle);
            else if (IsRightStopHot)
                    aGraphics.FillRectangle(_Brushes.HotStop, _RightStopRectangle);
        }

        /// <summary>
        /// The stops sit against the inner ends of the arrow buttons and the runner fills the gap
        /// between them, all flush with the bottom edge like the thumb. A 200 wide bar with the
        /// normal style gets stops at x 14 and 183 and a runner from 17 to 183, rows 3 to 15.
        /// </summary>
        private void CalculateRectangles()
        {
            int lHeight = _FillRectangle.Height;
            _LeftStopRectangle = new Rectangle(_LeftButton.Bounds.Right, lHeight - _Style.StopLength, _Style.StopThickness, _Style.StopLength);
            // The right stop ends exactly at the right button's left edge, and the runner width is
            // the gap between the two stops, so it follows the buttons' positions and is zero when
            // the stops touch.
            _RightStopRectangle = new Rectangle(_RightButton.Bounds.Left - _Style.StopThickness, lHeight - _Style.StopLength, _Style.StopThickness, _Style.StopLength);
            _RunnerRectangle = new Rectangle(_LeftStopRectangle.Right, lHeight - _Style.RunnerThickness, _RightStopRectangle.Left - _LeftStopRectangle.Right, _Style.RunnerThickness);
        }

        #region Painter

        public override void Prepare(Graphics aGraphics, Control aControl)
        {
            _HorizontalScrollBar = (HorizontalScrollBar)aControl;
            _LeftButton = _HorizontalScrollBar.LeftButton;
            _RightButton = _HorizontalScrollBar.RightButton;
            _Colors = _HorizontalScrollBar.Colors;
            _Brushes = new ScrollBarBrushes(_Colors);
            _Pens = new ScrollBarPens(_Colors);
            _FillRectangle = _HorizontalScrollBar.Bounds.AsZeroBasisRectangle;
            _ScrollingModel = _HorizontalScrollBar.ScrollingModel;
            _Style = _HorizontalScrollBar.Style;
        }

        public override void Paint(Graphics aGraphics, Control aControl)
        {
            // Rectangles are computed here rather than in Prepare, so each paint uses the buttons'
            // bounds as they are at that moment; inside the calculation the stops must be known
            // before the runner, which spans between them.
            CalculateRectangles();
            PaintFill(aGraphics);
            PaintRunner(aGraphics);
            PaintStops(aGraphics);
        }

        public override void Cleanup(Graphics aGraphics, Control aControl)
        {
            _HorizontalScrollBar = null;
            _LeftButton = null;
            _RightButton = null;
            _Colors = null;
            _Brushes = null;
            _Pens = null;
            _ScrollingModel = null;
            _Style = null;
        }
        #endregion

        public bool IsEnabled { get { return _HorizontalScrollBar.ParentEnabled; } }

        public bool IsDisabled { get { return !_HorizontalScrollBar.ParentEnabled; } }

        /// <summary>
        /// True only while ShowHotStop is set, the model reports the thumb at the left end, and the
        /// thumb is being dragged but is not ending its drag; IsRightStopHot is the same test for
        /// the right end.
        /// </summary>
        public bool IsLeftStopHot { get { return _Colors.ShowHotStop && _ScrollingModel.ThumbAtLeft && _HorizontalScrollBar.Thumb.Dragging && !_HorizontalScrollBar.Thumb.DragEnding; } }

        public bool IsRightStopHot { get { return _Colors.ShowHotStop && _ScrollingModel.ThumbAtRight && _HorizontalScrollBar.Thumb.Dragging && !_HorizontalScrollBar.Thumb.DragEnding; } }

        public HorizontalScrollBar HorizontalScrollBar { get { return _HorizontalScrollBar; } }

        public ScrollBarColors Colors { get { return _Colors; } }

        public ScrollBarBrushes PainterBrushes { get { return _Brushes; } }

        public ScrollBarPens PainterPens { get { return _Pens; } }

        public Rectangle FillRectangle { get { return _FillRectangle; } }

        public ScrollingModel ScrollingModel { get { return _ScrollingModel; } }

        public ScrollBarStyle Style { get { return _Style; } }

        public Rectangle RunnerRectangle { get { return _RunnerRectangle; } }

        public Rectangle LeftStopRectangle { get { return _LeftStopRectangle; } }

        public Rectangle RightStopRectangle { get { return _RightStopRectangle; } }

        public ScrollButton LeftButton { get { return _LeftButton; } }

        public ScrollButton RightButton { get { return _RightButton; } }
    }
}
