/*
 * Paints a column splitter as an optional fill followed by a one-pixel vertical separator. Each
 * part picks its color by checking hot, then enabled, then disabled. Prepare caches the splitter,
 * its colors, brushes, pens, fill rectangle and separator end points, and Paint reads only those
 * fields, so Prepare must come first. Cleanup clears the object references.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
   public class ColumnSplitterPainter : Painter
   {
      private ColumnSplitter _ColumnSplitter;
      private ColumnSplitterColors _Colors;
      private ColumnSplitterBrushes _Brushes;
      private ColumnSplitterPens _Pens;
      private Rectangle _FillRectangle;
      private Point _SeparatorStartPoint;
      private Point _SeparatorEndPoint;

      /// <summary>
      /// A hot splitter with ShowHotFill off falls through to the normal fill. When the hot color
      /// is translucent and ShowFill is on, the normal fill goes down first so the hot color blends
      /// over it.
      /// </summary>
      protected void PaintFill(Graphics aGraphics)
      {
         if (IsHot && _Colors.ShowHotFill)
         {
            if ((_Colors.ShowFill) && (IsTranslucent(_Colors.HotFill)))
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
      /// Draws only the first state whose condition and Show flag both hold; otherwise no line is
      /// drawn.
      /// </summary>
      protected void PaintSeparator(Graphics aGraphics)
      {
         if (IsHot && _Colors.ShowHotSeparator)
         {
            aGraphics.DrawLine(_Pens.HotSeparator, _SeparatorStartPoint, _SeparatorEndPoint);
         }
         else if (IsEnabled && _Colors.ShowSeparator)
         {
            aGraphics.DrawLine(_Pens.Separator, _SeparatorStartPoint, _SeparatorEndPoint);
         }
         else if (IsDisabled && _Colors.ShowDisabledSeparator)
         {
            aGraphics.DrawLine(_Pens.DisabledSeparator, _SeparatorStartPoint, _SeparatorEndPoint);
         }
      }

      public override void Prepare(Graphics aGraphics, Control aControl)
      {
         // The cast throws InvalidCastException for a control that is not a ColumnSplitter.
         _ColumnSplitter = (ColumnSplitter)aControl;
         _Colors = _ColumnSplitter.Colors;
         _Brushes = new ColumnSplitterBrushes(_Colors);
         _Pens = new ColumnSplitterPens(_Colors);
         _FillRectangle = _ColumnSplitter.Bounds.AsZeroBasisRectangle;
         // The separator runs down the splitter's right-most pixel column, next to the next column.
         _SeparatorStartPoint = new Point(_FillRectangle.Right - 1, 0);
         // For a fill rectangle of 0,0,6,20 the line runs from (5,0) to (5,19), the right-most
         // column from top to bottom.
         _SeparatorEndPoint = new Point(_FillRectangle.Right - 1, _FillRectangle.Bottom - 1);
      }

      public override void Paint(Graphics aGraphics, Control aControl)
      {
         // The separator is drawn last so the fill does not cover it.
         PaintFill(aGraphics);
         PaintSeparator(aGraphics);
      }

      public override void Cleanup(Graphics aGraphics, Control aControl)
      {
         _ColumnSplitter = null;
         _Colors = null;
         _Brushes = null;
         _Pens = null;
      }

      /// <summary>
      /// IsEnabled and IsDisabled are opposites of ParentEnabled, so one of the two final branches
      /// in each pass always has a true condition.
      /// </summary>
      public bool IsEnabled
      {
         get { return _ColumnSplitter.ParentEnabled; }
      }

      public bool IsDisabled
      {
         get { return !_ColumnSplitter.ParentEnabled; }
      }

      public bool IsHot
      {
         get { return _ColumnSplitter.IsHot; }
      }

      public ColumnSplitter ColumnSplitter
      {
         get { return _ColumnSplitter; }
      }

      public ColumnSplitterColors Colors
      {
         get { return _Colors; }
      }

      public ColumnSplitterBrushes PainterBrushes
      {
         get { return _Brushes; }
      }

      public ColumnSplitterPens PainterPens
      {
         get { return _Pens; }
      }

      public Rectangle FillRectangle
      {
         get { return _FillRectangle; }
      }

      public Point SeparatorStartPoint
      {
         get { return _SeparatorStartPoint; }
      }

      public Point SeparatorEndPoint
      {
         get { return _SeparatorEndPoint; }
      }
   }
}
