/*
 * Paints an up/down divider that is either open or collapsed to its top or bottom edge, drawing a
 * fill, a horizontal line, accents and triangular arrows. Prepare reads the divider's colors,
 * style, size and arrow guide x, and works out every rectangle, arrow x and arrow base. Paint
 * draws only from those fields, so Prepare must run first for the same control; Cleanup then drops
 * the object references. Each element tries its dragging look, then hot, then its normal look (or
 * disabled, where it has one), moving on when that state's Show flag is off and drawing nothing if
 * none applies.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono {
  public class UpDownDividerPainter : Painter {

    #region Members

      private UpDownDivider _Divider;

      private DividerColors _Colors;
      private DividerBrushes _Brushes;
      private DividerPens _Pens;

      private GridBagStyle _Style;

      private Rectangle _FillRectangle;
      private Rectangle _LineRectangle;
      private Rectangle _ExpandableAccentRectangle;

      /// <summary>
      /// Open, _ArrowX is the up arrow's centre and _ArrowX2 the down arrow's. Collapsed, _ArrowX
      /// is the middle arrow, with _ArrowX2 to its left and _ArrowX3 to its right. The bases are
      /// the y of each arrow's wide edge.
      /// </summary>
      private int _ArrowX;
      private int _ArrowX2;
      private int _ArrowX3;
      private int _UpArrowBase;
      private int _DownArrowBase;

    #endregion

    #region Control

      /// <summary>
      /// A divider in none of the three states gets only its fill.
      /// </summary>
      public override void Paint(Graphics aGraphics, Control aControl) {
        PaintFill(aGraphics);
        if (_Divider.Expanded) {
          PaintLineCollapsible(aGraphics);
          PaintUpCollapsibleAccent(aGraphics);
          DrawUpArrow(aGraphics, _ArrowX, _UpArrowBase); 
          
          PaintDownCollapsibleAccent(aGraphics);
          DrawDownArrow(aGraphics, _ArrowX2, _DownArrowBase);
        } else if (_Divider.CollapsedUp) {
          PaintLineExpandable(aGraphics);
          PaintAccentExpandable(aGraphics);
          DrawDownArrow(aGraphics, _ArrowX, _DownArrowBase);
          if (EnoughSpaceForThreeArrows) {
            DrawDownArrow(aGraphics, _ArrowX2, _DownArrowBase);
            DrawDownArrow(aGraphics, _ArrowX3, _DownArrowBase);                  
          }
        } else if (_Divider.CollapsedDown) {
          PaintLineExpandable(aGraphics);
          PaintAccentExpandable(aGraphics);
          DrawUpArrow(aGraphics, _ArrowX, _UpArrowBase);
          if (EnoughSpaceForThreeArrows) {
            DrawUpArrow(aGraphics, _ArrowX2, _UpArrowBase);
            DrawUpArrow(aGraphics, _ArrowX3, _UpArrowBase);
          }
        }
      }

      /// <summary>
      /// Open, the line runs along the middle with the up arrow's base on its top edge and the down
      /// arrow's on its bottom, each arrow centred in its 30 pixel collapse zone left or right of
      /// the guide. Collapsed, the line and accent go to the side the divider collapsed to and up to
      /// three arrows are spaced as on a one-way divider.
      /// </summary>
      public override void Prepare(Graphics aGraphics, Control aControl) {
        _Divider = (UpDownDivider)aControl;
        _Colors = _Divider.Colors;
        _Brushes = new DividerBrushes(_Colors);
        _Pens = new DividerPens(_Colors);
        _Style = _Divider.Style;
        _FillRectangle = _Divider.Bounds.AsZeroBasisRectangle;
        int lHeight = _FillRectangle.Height;
        int lBorder = _Style.BorderThickness;
        int lGuideX = _Divider.ArrowGuide.ArrowX;
        if (_Divider.Expanded) {
          // Open: height 10 and BorderThickness 2 put the line on rows 4 and 5. The up arrow's
          // base is then 4, and the down arrow's is 6, the first row below the line, since
          // Rectangle.Bottom is exclusive. _ArrowX3 and the accent rectangle keep what an earlier
          // Prepare left; Paint does not use them in this state.
          _LineRectangle = new Rectangle(0, (lHeight - lBorder) / 2, _FillRectangle.Width, lBorder);
          _UpArrowBase = _LineRectangle.Top;
          _DownArrowBase = _LineRectangle.Bottom;
          _ArrowX = lGuideX - 15;
          _ArrowX2 = lGuideX + 15;
        } else {
          // Collapsed up puts the line on the top rows with the accent under it; collapsed down
          // puts the line on the bottom rows with the accent above it. Collapsed down with height
          // 10, BorderThickness 2 and AccentThickness 1 gives the line at y 8 and the accent at y
          // 7.
          int lLineY = _Divider.CollapsedUp ? 0 : lHeight - lBorder;
          _LineRectangle = new Rectangle(0, lLineY, _FillRectangle.Width, lBorder);
          _ExpandableAccentRectangle = new Rectangle(0, _Divider.CollapsedUp ? lBorder : lLineY - _Style.AccentThickness, _FillRectangle.Width, _Style.AccentThickness);
          // Both bases are the same for either collapse side: down arrows hang below the top
          // border rows, and up arrows rise from the bottom ones.
          _DownArrowBase = lBorder;
          _UpArrowBase = lHeight - lBorder;
          // Centre-to-centre spacing is a quarter of the width left after three arrows, plus one
          // arrow width. Width 100 and ArrowThickness 4 give (100 - 12) / 4 + 4 = 26, so the
          // arrows sit at guide - 26, guide and guide + 26.
          int lSpacing = (_FillRectangle.Width - _Style.ArrowThickness * 3) / 4 + _Style.ArrowThickness;
          _ArrowX = lGuideX;
          _ArrowX2 = lGuideX - lSpacing;
          _ArrowX3 = lGuideX + lSpacing;
        }
      }

      /// <summary>
      /// Only references are cleared. The rectangles, arrow x values and bases keep their last
      /// values, and their getters still answer.
      /// </summary>
      public override void Cleanup(Graphics aGraphics, Control aControl) {
        _Divider = null;
        _Colors = null;
        _Brushes = null;
        _Pens = null;
        _Style = null;
      }

    #endregion

    #region Colors

      /// <summary>
      /// When the drag or hot color is translucent and the normal fill is shown, the normal fill is
      /// painted first so the state color blends over it.
      /// </summary>
      protected void PaintFill(Graphics aGraphics) {
        if (IsDragging && _Colors.ShowDragFill) {
          if (_Colors.ShowFill && IsTranslucent(_Colors.DragFill)) aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
          aGraphics.FillRectangle(_Brushes.DragFill, _FillRectangle);
        } else if (IsHot && _Colors.ShowHotFill) {
          if (_Colors.ShowFill && IsTranslucent(_Colors.HotFill)) aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
          aGraphics.FillRectangle(_Brushes.HotFill, _FillRectangle);
        } else if (IsEnabled && _Colors.ShowFill) aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
        else if (IsDisabled && _Colors.ShowDisabledFill) aGraphics.FillRectangle(_Brushes.DisabledFill, _FillRectangle);
      }

      /// <summary>
      /// Unlike PaintLineExpandable, the last branch skips the IsEnabled check and there is no
      /// disabled branch, so an open divider's line looks the same whether enabled or not.
      /// </summary>
      protected void PaintLineCollapsible(Graphics aGraphics) {
        if (IsDragging && _Colors.ShowDragLine) aGraphics.FillRectangle(_Brushes.DragLine, _LineRectangle);
        else if (IsHot && _Colors.ShowHotLine) aGraphics.FillRectangle(_Brushes.HotLine, _LineRectangle);
        else if (_Colors.ShowLine) aGraphics.FillRectangle(_Brushes.Line, _LineRectangle);
      }

      protected void PaintLineExpandable(Graphics aGraphics) {
        if (IsDragging && _Colors.ShowDragLine) aGraphics.FillRectangle(_Brushes.DragLine, _LineRectangle);
        else if (IsHot && _Colors.ShowHotLine) aGraphics.FillRectangle(_Brushes.HotLine, _LineRectangle);
        else if (IsEnabled && _Colors.ShowLine) aGraphics.FillRectangle(_Brushes.Line, _LineRectangle);
        else if (IsDisabled && _Colors.ShowDisabledLine) aGraphics.FillRectangle(_Brushes.DisabledLine, _LineRectangle);
      }
      
      /// <summary>
      /// This method also has no disabled look: the normal accent is drawn whenever ShowAccent is
      /// on.
      /// </summary>
      public void PaintAccentExpandable(Graphics aGraphics) {
        if (IsDragging && _Colors.ShowDragAccent) aGraphics.FillRectangle(_Brushes.DragAccent, _ExpandableAccentRectangle);
        else if (IsHot && _Colors.ShowHotAccent) aGraphics.FillRectangle(_Brushes.HotAccent, _ExpandableAccentRectangle);
        else if (_Colors.ShowAccent) aGraphics.FillRectangle(_Brushes.Accent, _ExpandableAccentRectangle);
      }

      /// <summary>
      /// Draws a triangle with an 8 wide base on aArrowBase and its tip ArrowThickness below; the
      /// doubled tip point still yields a triangle. Centre 35, base 6 and ArrowThickness 4 give
      /// corners (31,6), (35,10) and (39,6).
      /// </summary>
      private void DrawDownArrow(Graphics aGraphics, int aArrowCenter, int aArrowBase) {
        Brush lArrowBrush = SelectArrowBrush();
        if (lArrowBrush != null) {
          int lTop = aArrowBase;
          int lTip = aArrowBase + _Style.ArrowThickness;
          Point lPoint1 = new Point(aArrowCenter- 4, lTop);
          Point lPoint2 = new Point(aArrowCenter, lTip);
          Point lPoint3 = new Point(aArrowCenter, lTip);
          Point lPoint4 = new Point(aArrowCenter+ 4, lTop);
          Point[] lPoints = {lPoint1, lPoint2, lPoint3, lPoint4, lPoint1};
          aGraphics.FillPolygon(lArrowBrush, lPoints);
        }
      }

      /// <summary>
      /// Draws a triangle with a 10 wide base and its tip ArrowThickness + 1 above. Centre 35, base
      /// 20 and ArrowThickness 4 give corners (40,20), (35,15) and (30,20).
      /// </summary>
      private void DrawUpArrow(Graphics aGraphics, int aArrowCenter, int aArrowBase) {
        Brush lArrowBrush = SelectArrowBrush();
        if (lArrowBrush != null) {
          int lBase = aArrowBase;
          int lTip = aArrowBase- (_Style.ArrowThickness+1);
          Point lPoint1 = new Point(aArrowCenter- 5, lBase);
          Point lPoint2 = new Point(aArrowCenter, lTip);
          Point lPoint3 = new Point(aArrowCenter, lTip);
          Point lPoint4 = new Point(aArrowCenter+ 5, lBase);
          Point[] lPoints = {lPoint4, lPoint3, lPoint2, lPoint1, lPoint4};
          aGraphics.FillPolygon(lArrowBrush, lPoints);
        }
      }

      /// <summary>
      /// Draws two rows above the line, broken around the up arrow. The upper row stops at _ArrowX
      /// - 9 and resumes at _ArrowX + 8; the lower row stops at _ArrowX - 7 and resumes at _ArrowX
      /// + 6. With _ArrowX at 35, the rows stop at 26 and 28 and resume at 43 and 41.
      /// </summary>
      private void PaintUpCollapsibleAccent(Graphics aGraphics) {
        Pen lAccentPen = SelectAccentPen();
        if (lAccentPen != null) {
          aGraphics.DrawLine(lAccentPen, new Point(0, _UpArrowBase-2), new Point(_ArrowX-9, _UpArrowBase-2));
          aGraphics.DrawLine(lAccentPen, new Point(0, _UpArrowBase-1), new Point(_ArrowX-7, _UpArrowBase-1));
          aGraphics.DrawLine(lAccentPen, new Point(_ArrowX+8, _UpArrowBase-2), new Point(_FillRectangle.Width-1, _UpArrowBase-2));  
          aGraphics.DrawLine(lAccentPen, new Point(_ArrowX+6, _UpArrowBase-1), new Point(_FillRectangle.Width-1, _UpArrowBase-1));  
        }
      }

      /// <summary>
      /// The mirror for the down arrow, drawn below the line starting at _DownArrowBase. Here the
      /// gaps around _ArrowX2 widen away from the line: -7 and +6 on the first row, -9 and +8 on
      /// the second.
      /// </summary>
      private void PaintDownCollapsibleAccent(Graphics aGraphics) {
        Pen lAccentPen = SelectAccentPen();
        if (lAccentPen != null) {
          aGraphics.DrawLine(lAccentPen, new Point(0, _DownArrowBase), new Point(_ArrowX2-7, _DownArrowBase));
          aGraphics.DrawLine(lAccentPen, new Point(0, _DownArrowBase+1), new Point(_ArrowX2-9, _DownArrowBase+1));
          aGraphics.DrawLine(lAccentPen, new Point(_ArrowX2+6, _DownArrowBase), new Point(_FillRectangle.Width-1, _DownArrowBase));  
          aGraphics.DrawLine(lAccentPen, new Point(_ArrowX2+8, _DownArrowBase+1), new Point(_FillRectangle.Width-1, _DownArrowBase+1));  
        }
      }

      /// <summary>
      /// Null means no state's Show flag is on, and callers then draw nothing; SelectArrowBrush
      /// works the same way for the arrow fill.
      /// </summary>
      public Pen SelectAccentPen() {
        Pen result = null;
        if (IsDragging && _Colors.ShowDragAccent) result = _Pens.DragAccent;
        else if (IsHot && _Colors.ShowHotAccent) result = _Pens.HotAccent;
        else if (IsEnabled && _Colors.ShowAccent) result = _Pens.Accent;
        else if (IsDisabled && _Colors.ShowDisabledAccent) result = _Pens.DisabledAccent;
        return result;
      }

      public Brush SelectArrowBrush() {
        Brush result = null;
        if (IsDragging && _Colors.ShowDragArrow) result = _Brushes.DragArrow;
        else if (IsHot && _Colors.ShowHotArrow) result = _Brushes.HotArrow;
        else if (IsEnabled && _Colors.ShowArrow) result = _Brushes.Arrow;
        else if (IsDisabled && _Colors.ShowDisabledArrow) result = _Brushes.DisabledArrow;
        return result;
      }

    #endregion
    
    #region Helper Properties

      public bool IsEnabled {
        get {
          return _Divider.Enabled;
        }
      }

      public bool IsDisabled{
        get {
          return !_Divider.Enabled;
        }
      }

      public bool IsHot {
        get {
          return _Divider.IsHot;
        }
      }

      /// <summary>
      /// Drag styling stops once the divider reports the drag is ending.
      /// </summary>
      public bool IsDragging {
        get {
          return !_Divider.IsDragEnding && _Divider.IsDragging;
        }
      }

      /// <summary>
      /// The gap from Prepare's spacing, without the arrow width, must be strictly above the
      /// minimum. Width 100 and ArrowThickness 4 give a gap of 22, so a minimum of 22 hides the
      /// side arrows.
      /// </summary>
      private bool EnoughSpaceForThreeArrows {
        get {
          return ((_FillRectangle.Width - _Style.ArrowThickness * 3) / 4) > _Style.MinimumSpaceBetweenArrows;
        }
      }

    #endregion

    #region Properties

      /// <summary>
      /// The object getters return null before Prepare and after Cleanup.
      /// </summary>
      public UpDownDivider Divider {
        get {
          return _Divider;
        }
      }

      public DividerColors Colors {
        get {
          return _Colors;
        }
      }

      public DividerBrushes Brushes {
        get {
          return _Brushes;
        }
      }
      
      public DividerPens Pens {
        get {
          return _Pens;
        }
      }

      public Rectangle AccentRectangle {
        get {
          return _ExpandableAccentRectangle;
        }
      }

      public Rectangle FillRectangle {
        get {
          return _FillRectangle;
        }
      }

      public Rectangle LineRectangle {
        get {
          return _LineRectangle;
        }
      }

      public int ArrowX {
        get {
          return _ArrowX;
        }
      }
      
      public int ArrowX2 {
        get {
          return _ArrowX2;
        }
      }
      
      public int ArrowX3 {
        get {
          return _ArrowX3;
        }
      }

      public int UpArrowBase {
        get {
          return _UpArrowBase;
        }
      }

      public int DownArrowBase {
        get {
          return _DownArrowBase;
        }
      }

    #endregion

  }

}
