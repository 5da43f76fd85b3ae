/*
 * Paints a divider strip that has two looks: while the divider reports Collapsed it draws an
 * accent strip and left-pointing arrows near its right edge, otherwise a stepped accent and a
 * single right-pointing arrow at its left edge. Prepare caches the control, its style, brush and
 * pen sets built from its colors, and all geometry; Paint draws from those fields and Cleanup
 * drops the object references. Every element picks its look by testing dragging, hot, enabled and
 * disabled in that order and taking the first whose Show flag is set. Arrow positions hang off the
 * arrow guide's vertical center, with two extra arrows only when the height leaves room.
 */
using System.Windows.Forms;
using System.Drawing;

namespace quavono
{
    public class RightDividerPainter : Painter
    {
        private RightDivider    _Divider;

        private DividerColors   _Colors;

        private DividerBrushes  _Brushes;

        private DividerPens   _Pens;

        private GridBagStyle         _Style;

        private Rectangle       _FillRectangle;

        private Rectangle       _ArrowRectangle;

        /// <summary>
        /// Vertical center of the main arrow as supplied by the arrow guide; _ArrowY2 and _ArrowY3
        /// are the extra arrow centers above and below it.
        /// </summary>
        private int             _ArrowY;

        private int             _ArrowY2;

        private int             _ArrowY3;

        private Rectangle       _LineRectangle;

        private Rectangle       _ExpandableAccentRectangle;
        
        /// <summary>
        /// The fill goes first so line, accent and arrows land on top; Collapsed selects the set
        /// with left-pointing arrows near the right edge.
        /// </summary>
        public override void Paint(System.Drawing.Graphics aGraphics, Control aControl)
        {
            PaintFill(aGraphics);
            
            if (_Divider.Collapsed)
            {
                PaintLineExpandable(aGraphics);
                PaintAccentExpandable(aGraphics);
                PaintArrowExpandable(aGraphics);
            }
            else
            {
                PaintLineCollapsible(aGraphics);
                PaintAccentCollapsible(aGraphics);
                PaintArrowCollapsible(aGraphics);
            }
        }

        /// <summary>
        /// Mirror of the left divider: the line lies under the arrows' base, right while collapsed
        /// and left while open, and the extra arrows sit one gap and one arrow either side of the
        /// guided one.
        /// </summary>
        public override void Prepare(System.Drawing.Graphics aGraphics, Control aControl)
        {
            _Divider = (RightDivider)aControl;
            _Colors = _Divider.Colors;
            _Brushes = new DividerBrushes(_Colors);
            _Pens = new DividerPens(_Colors);
            _Style = _Divider.Style;
            _FillRectangle = _Divider.Bounds.AsZeroBasisRectangle;
            _ArrowY = _Divider.ArrowGuide.ArrowY;
            // Free height after three arrows, split into four gaps, plus one arrow thickness: with
            // height 100 and thickness 8 that is (100 - 24) / 4 + 8 = 27, so the extra arrows sit
            // 27 pixels above and below the center. Integer division drops any remainder.
            int lSpacing = (_FillRectangle.Height - _Style.ArrowThickness * 3) / 4 + _Style.ArrowThickness;
            _ArrowY2 = _ArrowY - lSpacing;
            _ArrowY3 = _ArrowY + lSpacing;
            // A full-width band 30 pixels tall around the main arrow: with ArrowY 50 it covers y
            // 35 to 64.
            _ArrowRectangle = new Rectangle(0, _ArrowY - 15, _FillRectangle.Width, 30);
            _LineRectangle = new Rectangle(_Divider.Collapsed ? _FillRectangle.Width - _Style.BorderThickness : 0, 0, _Style.BorderThickness, _FillRectangle.Height);
            // Sits just inside the right-hand line: with width 12, border 1 and accent 2 it starts
            // at x 9 and covers x 9 and 10.
            _ExpandableAccentRectangle = new Rectangle(_FillRectangle.Width - _Style.BorderThickness - _Style.AccentThickness, 0, _Style.AccentThickness, _FillRectangle.Height);
        }

        /// <summary>
        /// Rectangles and arrow positions are value types and keep their last values; Paint after
        /// this throws NullReferenceException until Prepare runs again.
        /// </summary>
        public override void Cleanup(System.Drawing.Graphics aGraphics, Control aControl)
        {
            _Divider  = null;
            _Colors   = null;
            _Brushes  = null;
            _Pens = null;
            _Style    = null;
        }

        /// <summary>
        /// A translucent drag or hot fill is painted over the normal fill when ShowFill is set, so
        /// its alpha blends with the normal look instead of the background.
        /// </summary>
        protected void PaintFill(System.Drawing.Graphics aGraphics)
        {
            // First matching state wins, so a divider that is both dragging and hot uses the drag
            // fill whenever ShowDragFill is set.
            if (IsDragging && _Colors.ShowDragFill)
            {
                if(_Colors.ShowFill &&
                   IsTranslucent(_Colors.DragFill))
                {
                    aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
                }
                aGraphics.FillRectangle(_Brushes.DragFill, _FillRectangle);
            }
            else if (IsHot && _Colors.ShowHotFill)
            {
                if(_Colors.ShowFill &&
                   IsTranslucent(_Colors.HotFill))
                {
                    aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
                }
                aGraphics.FillRectangle(_Brushes.HotFill, _FillRectangle);
            }
            else if (IsEnabled && _Colors.ShowFill)
            {
                aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
            }
            else if (IsDisabled && _Colors.ShowDisabledFill)
            {
                aGraphics.FillRectangle(_Brushes.DisabledFill, _FillRectangle);
            }
        }

        /// <summary>
        /// Returns null when no state's Show flag matches; PaintAccentCollapsible then skips the
        /// accent.
        /// </summary>
        public Pen SelectAccentPen()
        {
            Pen lPen = null;
            if (IsDragging && _Colors.ShowDragAccent)
            {
                lPen = _Pens.DragAccent;
            }
            else if (IsHot && _Colors.ShowHotAccent)
            {
                lPen = _Pens.HotAccent;
            }
            else if (IsEnabled && _Colors.ShowAccent)
            {
                lPen = _Pens.Accent;
            }
            else if (IsDisabled && _Colors.ShowDisabledAccent)
            {
                lPen = _Pens.DisabledAccent;
            }
            return lPen;
        }

        /// <summary>
        /// Called once per arrow, so each of up to three arrows evaluates the state again; a null
        /// result means that arrow is not drawn.
        /// </summary>
        public Brush SelectArrowBrush()
        {
            Brush lBrush = null;
            if (IsDragging && _Colors.ShowDragArrow)
            {
                lBrush = _Brushes.DragArrow;
            }
            else if (IsHot && _Colors.ShowHotArrow)
            {
                lBrush = _Brushes.HotArrow;
            }
            else if (IsEnabled && _Colors.ShowArrow)
            {
                lBrush = _Brushes.Arrow;
            }
            else if (IsDisabled && _Colors.ShowDisabledArrow)
            {
                lBrush = _Brushes.DisabledArrow;
            }
            return lBrush;
        }

        /// <summary>
        /// Fills the border-thick line rectangle whose side Prepare chose from Collapsed;
        /// PaintLineCollapsible runs the same state order over the same rectangle.
        /// </summary>
        protected void PaintLineExpandable(System.Drawing.Graphics aGraphics)
        {
            if (IsDragging && _Colors.ShowDragLine)
            {
                aGraphics.FillRectangle(_Brushes.DragLine, _LineRectangle);
            }
            else if (IsHot && _Colors.ShowHotLine)
            {
                aGraphics.FillRectangle(_Brushes.HotLine, _LineRectangle);
            }
            else if (IsEnabled && _Colors.ShowLine)
            {
                aGraphics.FillRectangle(_Brushes.Line, _LineRectangle);
            }
            else if (IsDisabled && _Colors.ShowDisabledLine)
            {
                aGraphics.FillRectangle(_Brushes.DisabledLine, _LineRectangle);
            }
        }

        /// <summary>
        /// Fills the accent strip beside the right-hand line with the brush of the first matching
        /// state.
        /// </summary>
        public void PaintAccentExpandable(System.Drawing.Graphics aGraphics)
        {
            if (IsDragging && _Colors.ShowDragAccent)
            {
                aGraphics.FillRectangle(_Brushes.DragAccent, _ExpandableAccentRectangle);
            }
            else if (IsHot && _Colors.ShowHotAccent)
            {
                aGraphics.FillRectangle(_Brushes.HotAccent, _ExpandableAccentRectangle);
            }
            else if (IsEnabled && _Colors.ShowAccent)
            {
                aGraphics.FillRectangle(_Brushes.Accent, _ExpandableAccentRectangle);
            }
            else if (IsDisabled && _Colors.ShowDisabledAccent)
            {
                aGraphics.FillRectangle(_Brushes.Accent, _ExpandableAccentRectangle);
            }
        }

        /// <summary>
        /// The main arrow is drawn whenever a brush is chosen; the outer two only when
        /// EnoughSpaceForThreeArrows holds, so short dividers show a single arrow.
        /// </summary>
        public void PaintArrowExpandable(System.Drawing.Graphics aGraphics)
        {
            DrawLeftArrow(aGraphics, _ArrowY);
            if (EnoughSpaceForThreeArrows)
            {
                DrawLeftArrow(aGraphics, _ArrowY2);
                DrawLeftArrow(aGraphics, _ArrowY3);
            }
        }

        protected void PaintLineCollapsible(System.Drawing.Graphics aGraphics)
        {
            if (IsDragging && _Colors.ShowDragLine)
            {
                aGraphics.FillRectangle(_Brushes.DragLine, _LineRectangle);
            }
            else if (IsHot && _Colors.ShowHotLine)
            {
                aGraphics.FillRectangle(_Brushes.HotLine, _LineRectangle);
            }
            else if (IsEnabled && _Colors.ShowLine)
            {
                aGraphics.FillRectangle(_Brushes.Line, _LineRectangle);
            }
            else if (IsDisabled && _Colors.ShowDisabledLine)
            {
                aGraphics.FillRectangle(_Brushes.DisabledLine, _LineRectangle);
            }
        }

        public void PaintAccentCollapsible(System.Drawing.Graphics aGraphics)
        {
            Pen lPen = SelectAccentPen();
            if(lPen != null)
            {
                // Lines at x 4, 3 and 2 run from the top to above the arrow and from below it to
                // the bottom; with ArrowY 50 the upper parts end at y 39, 41 and 43 and the lower
                // parts start at y 60, 58 and 56, leaving a stepped gap that is widest at x 4.
                aGraphics.DrawLine(lPen, new Point(4, 0), new Point(4,               _ArrowY - 11));
                aGraphics.DrawLine(lPen, new Point(3, 0), new Point(3,               _ArrowY - 9 ));
                aGraphics.DrawLine(lPen, new Point(2, 0), new Point(2,               _ArrowY - 7 ));

                aGraphics.DrawLine(lPen, new Point(4, _ArrowY + 10), new Point(4, _FillRectangle.Height - 1));
                aGraphics.DrawLine(lPen, new Point(3, _ArrowY + 8),  new Point(3, _FillRectangle.Height - 1));
                aGraphics.DrawLine(lPen, new Point(2, _ArrowY + 6),  new Point(2, _FillRectangle.Height - 1));
            }
        }

        public void PaintArrowCollapsible(System.Drawing.Graphics aGraphics)
        {
            DrawRightArrow(aGraphics, _ArrowY);
        }

        /// <summary>
        /// Fills a polygon whose base runs along x = BorderThickness from aY - 5 to aY + 4 and
        /// whose tip is at (6, aY), so it points right; repeating the first point closes the
        /// outline.
        /// </summary>
        public void DrawRightArrow(Graphics aGraphics, int aY)
        {
            Brush lBrush = SelectArrowBrush();
            if (lBrush != null)
            {
                Point lArrowPoint1 = new Point(_Style.BorderThickness,     aY - 5);
                Point lArrowPoint2 = new Point(6,        aY    );
                Point lArrowPoint3 = new Point(6,        aY    );
                Point lArrowPoint4 = new Point(_Style.BorderThickness,     aY + 4);
                
                Point[] lArrows = new Point[5]    {lArrowPoint1,
                                                   lArrowPoint2,
                                                   lArrowPoint3,
                                                   lArrowPoint4,
                                                   lArrowPoint1};
                aGraphics.FillPolygon(lBrush, lArrows);
            }
        }

        /// <summary>
        /// Mirrors DrawRightArrow against the right edge: with width 10 and border 1 the points are
        /// (9, aY - 5), (4, aY), (4, aY + 1) and (9, aY + 5), a left-pointing arrow with a tip two
        /// pixels tall.
        /// </summary>
        public void DrawLeftArrow(Graphics aGraphics, int aY)
        {
            Brush lBrush = SelectArrowBrush();
            if (lBrush != null)
            {
                Point lArrowPoint1 = new Point(_FillRectangle.Width - _Style.BorderThickness, aY - 5);
                Point lArrowPoint2 = new Point(_FillRectangle.Width - 6,    aY    );
                Point lArrowPoint3 = new Point(_FillRectangle.Width - 6,    aY + 1);
                Point lArrowPoint4 = new Point(_FillRectangle.Width - _Style.BorderThickness, aY + 5);
                
                Point[] lArrows = new Point[5]    {lArrowPoint1,
                                                   lArrowPoint2,
                                                   lArrowPoint3,
                                                   lArrowPoint4,
                                                   lArrowPoint1};
                aGraphics.FillPolygon(lBrush, lArrows);
            }
        }

       
        /// <summary>
        /// Uses the same gap as Prepare's spacing before the thickness is added: with thickness 8
        /// and a minimum of 15, height 100 gives 19 and shows three arrows, while height 80 gives
        /// 14 and shows one.
        /// </summary>
        public bool EnoughSpaceForThreeArrows
        {
            get
            {
                return ((_FillRectangle.Height - _Style.ArrowThickness * 3) / 4) > _Style.MinimumSpaceBetweenArrows;
            }
        }

        public bool IsEnabled
        {
            get
            {
                return _Divider.Enabled;
            }
        }

        public bool IsDisabled
        {
            get
            {
                // Exact negation of IsEnabled, so exactly one of the two holds at any time.
                return  (!_Divider.Enabled);
            }
        }

        public bool IsHot
        {
            get
            {
                return _Divider.IsHot;
            }
        }

        /// <summary>
        /// Reports false once the drag has started ending, so the drag look drops before the
        /// divider finishes the drag.
        /// </summary>
        public bool IsDragging
        {
            get
            {
                return _Divider.IsDragEnding == false 
                && _Divider.IsDragging;
            }
        }

        /// <summary>
        /// These accessors expose values cached by Prepare; outside a Prepare and Cleanup pair they
        /// return null references or the previous paint's geometry.
        /// </summary>
        public RightDivider Divider
        {
            get
            {
                return _Divider;
            }
        }

        public DividerColors Colors
        {
            get
            {
                return _Colors;
            }
        }

        public DividerBrushes Brushes
        {
            get
            {
                return _Brushes;
            }
        }

        public DividerPens Pens
        {
            get
            {
                return _Pens;
            }
        }

        public Rectangle FillRectangle
        {
            get
            {
                return _FillRectangle;
            }
        }

        public Rectangle ArrowRectangle
        {
            get
            {
                return _ArrowRectangle;
            }
        }

        public int ArrowY
        {
            get
            {
                return _ArrowY;
            }
        }

        public int ArrowY2
        {
            get
            {
                return _ArrowY2;
            }
        }

        public int ArrowY3
        {
            get
            {
                return _ArrowY3;
            }
        }

        public Rectangle LineRectangle
        {
            get
            {
                return _LineRectangle;
            }
        }
    }
}
