/*
 * Paints a horizontal scroll thumb: a fill, then either a border or a top accent line, then a
 * bumper block at each end. Each part picks its color by the same precedence: down, then hot, then
 * enabled or disabled. Down and hot are used only when their show flag is set. Prepare caches the
 * thumb, colors, style, brush and pen wrappers and all rectangles and points, so Paint must follow
 * it; Cleanup drops the object references.
 */
using System.Drawing;

namespace quavono
{
    public class HorizontalScrollThumbPainter : Painter
    {
        HorizontalScrollThumb _HorizontalScrollThumb;
        ScrollThumbColors _Colors;
        ScrollThumbBrushes _Brushes;
        ScrollThumbPens _Pens;
        Rectangle _FillRectangle;
        Rectangle _BorderRectangle;
        ScrollBarStyle _Style;
        Rectangle _LeftBumperRectangle;
        Rectangle _RightBumperRectangle;
        Point _AccentStart;
        Point _AccentEnd;

        /// <summary>
        /// Together with the down and hot branches, the chain always paints one fill: IsEnabled and
        /// IsDisabled are exact complements, so one of the last two branches covers every remaining
        /// case.
        /// </summary>
        protected void PaintFill(Graphics aGraphics)
        {
            if (IsDown && _Colors.ShowDownFill)
            {
                // When IsTranslucent holds for the down color, the normal fill is laid first, so
                // the down color blends over the thumb's usual look rather than over whatever was
                // painted beneath.
                if (IsTranslucent(_Colors.DownFill))
                    aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
                aGraphics.FillRectangle(_Brushes.DownFill, _FillRectangle);
            }
            else
                if (IsHot && _Colors.ShowHotFill)
                {
                    // The same layering applies to the hot fill: the normal fill goes underneath a
                    // translucent hot color.
                    if (IsTranslucent(_Colors.HotFill))
                        aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
                    aGraphics.FillRectangle(_Brushes.HotFill, _FillRectangle);
                }
                else
                    if (IsEnabled)
                        aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
                    else
                        if (IsDisabled)
                            aGraphics.FillRectangle(_Brushes.DisabledFill, _FillRectangle);
        }

        protected void PaintBorder(Graphics aGraphics)
        {
            if (IsDown && _Colors.ShowDownBorder)
            {
                // Border and accent follow the fill's pattern, drawing the normal pen under a
                // translucent down or hot color.
                if (IsTranslucent(_Colors.DownBorder))
                    aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
                aGraphics.DrawRectangle(_Pens.DownBorder, _BorderRectangle);
            }
            else
                if (IsHot && _Colors.ShowHotBorder)
                {
                    if (IsTranslucent(_Colors.HotBorder))
                        aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
                    aGraphics.DrawRectangle(_Pens.HotBorder, _BorderRectangle);
                }
                else
                    if (IsEnabled)
                        aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
                    else
                        if (IsDisabled)
                            aGraphics.DrawRectangle(_Pens.DisabledBorder, _BorderRectangle);
        }

        protected void PaintAccent(Graphics aGraphics)
        {
            if (IsDown && _Colors.ShowDownAccent)
            {
                if (IsTranslucent(_Colors.DownAccent))
                    aGraphics.DrawLine(_Pens.Accent, _AccentStart, _AccentEnd);
                aGraphics.DrawLine(_Pens.DownAccent, _AccentStart, _AccentEnd);
            }
            else
                if (IsHot && _Colors.ShowHotAccent)
                {
                    if (IsTranslucent(_Colors.HotAccent))
                        aGraphics.DrawLine(_Pens.Accent, _AccentStart, _AccentEnd);
                    aGraphics.DrawLine(_Pens.HotAccent, _AccentStart, _AccentEnd);
                }
                else
                    if (IsEnabled)
                        aGraphics.DrawLine(_Pens.Accent, _AccentStart, _AccentEnd);
                    else
                        if (IsDisabled)
                            aGraphics.DrawLine(_Pens.DisabledAccent, _AccentStart, _AccentEnd);
        }

        protected void PaintBumpers(Graphics aGraphics)
        {
            // Bumpers have no down state: a pressed thumb shows them in the hot color if it is
            // also hot, and otherwise in the enabled or disabled color.
            if (IsHot && _Colors.ShowHotBumper)
            {
                if (IsTranslucent(_Colors.HotBumper))
                {
                    aGraphics.FillRectangle(_Brushes.Bumper, _LeftBumperRectangle);
                    aGraphics.FillRectangle(_Brushes.Bumper, _RightBumperRectangle);
                }
                aGraphics.FillRectangle(_Brushes.HotBumper, _LeftBumperRectangle);
                aGraphics.FillRectangle(_Brushes.HotBumper, _RightBumperRectangle);
            }
            else
                if (IsEnabled)
                {
                    aGraphics.FillRectangle(_Brushes.Bumper, _LeftBumperRectangle);
                    aGraphics.FillRectangle(_Brushes.Bumper, _RightBumperRectangle);
                }
                else
                    if (IsDisabled)
                    {
                        aGraphics.FillRectangle(_Brushes.DisabledBumper, _LeftBumperRectangle);
                        aGraphics.FillRectangle(_Brushes.DisabledBumper, _RightBumperRectangle);
                    }
        }

        #region Painter
        /// <summary>
        /// A bumper BumperThickness wide closes each end, and the accent runs along the top edge
        /// like the runner's; a thumb 40 wide gets bumpers at x 0 and 38 and an accent from (0,0)
        /// to (39,0).
        /// </summary>
        public override void Prepare(Graphics aGraphics, Control aControl)
        {
            _HorizontalScrollThumb = (HorizontalScrollThumb)aControl;
            _Colors = _HorizontalScrollThumb.Colors;
            _Brushes = new ScrollThumbBrushes(_Colors);
            _Pens = new ScrollThumbPens(_Colors);
            _Style = _HorizontalScrollThumb.Style;
            _FillRectangle = _HorizontalScrollThumb.Bounds.AsZeroBasisRectangle;
            _BorderRectangle = _HorizontalScrollThumb.Bounds.AsZeroBasisDrawRectangle;
            _LeftBumperRectangle = new Rectangle(0, 0, _Style.BumperThickness, _Style.BumperLength);
            // The right bumper's left edge is the width minus its thickness, so the bumper ends on
            // the thumb's last column.
            _RightBumperRectangle = new Rectangle(_FillRectangle.Width - _Style.BumperThickness, 0, _Style.BumperThickness, _Style.BumperLength);
            _AccentStart = new Point(0, 0);
            _AccentEnd = new Point(_FillRectangle.Width - 1, 0);
        }

        public override void Paint(Graphics aGraphics, Control aControl)
        {
            // The fill goes first so everything else lies over it; border and accent exclude each
            // other, and ShowBorder takes precedence, so the accent shows only when the border is
            // hidden.
            PaintFill(aGraphics);
            if (_Colors.ShowBorder)
                PaintBorder(aGraphics);
            else
                if (_Colors.ShowAccent)
                    PaintAccent(aGraphics);
            // Bumpers are painted last and so cover the part of the border or accent that they
            // overlap.
            PaintBumpers(aGraphics);
        }

        public override void Cleanup(Graphics aGraphics, Control aControl)
        {
            _HorizontalScrollThumb = null;
            _Colors = null;
            _Brushes = null;
            _Pens = null;
            _Style = null;
        }
        #endregion

        bool IsEnabled { get { return (_HorizontalScrollThumb?.ParentEnabled ?? _HorizontalScrollThumb.ParentEnabled); } }

        bool IsDisabled { get { return !(_HorizontalScrollThumb?.ParentEnabled ?? _HorizontalScrollThumb.ParentEnabled); } }

        /// <summary>
        /// IsHot and IsDown read the thumb's own state at each call, so Paint sees any change made
        /// after Prepare.
        /// </summary>
        bool IsHot { get { return _HorizontalScrollThumb.IsHot; } }

        bool IsDown { get { return _HorizontalScrollThumb?.IsDown ?? _HorizontalScrollThumb.IsDown; } }

        public HorizontalScrollThumb HorizontalScrollThumb { get { return _HorizontalScrollThumb; } }

        public ScrollThumbColors Colors { get { return _Colors; } }

        public ScrollThumbBrushes Brushes { get { return _Brushes; } }

        public ScrollThumbPens Pens { get { return _Pens; } }

        public Rectangle FillRectangle { get { return _FillRectangle; } }

        public Rectangle BorderRectangle { get { return _BorderRectangle; } }

        public ScrollBarStyle Style { get { return _Style; } }

        public Rectangle LeftBumperRectangle { get { return _LeftBumperRectangle; } }

        public Rectangle RightBumperRectangle { get { return _RightBumperRectangle; } }
    }
}
