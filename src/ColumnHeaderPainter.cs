/*
 * Paints a column header as a fill followed by a one-pixel horizontal separator. Each part picks
 * its color by checking hot, then enabled, then disabled. Prepare caches the header, its colors,
 * brushes, pens, fill rectangle and separator end points, and Paint reads only these fields, so it
 * needs a prior Prepare. Cleanup then clears the object references.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
   public class ColumnHeaderPainter : Painter
   {
      private ColumnHeader _ColumnHeader;
      private ColumnHeaderColors _Colors;
      private ColumnHeaderBrushes _Brushes;
      private ColumnHeaderPens _Pens;
      private Rectangle _FillRectangle;
      private Point _SeparatorStartPoint;
      private Point _SeparatorEndPoint;

      /// <summary>
      /// A hot header with ShowHotFill off falls through to the normal fill. When the hot color is
      /// translucent and ShowFill is on, the normal fill is laid first so the hot color blends over
      /// it.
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
      /// Only the first state whose condition and Show flag both hold is drawn. If none hold, no
      /// line appears.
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
         // The cast throws InvalidCastException for any control that is not a ColumnHeader.
         _ColumnHeader = (ColumnHeader)aControl;
         _Colors = _ColumnHeader.Colors;
         _Brushes = new ColumnHeaderBrushes(_Colors);
         _Pens = new ColumnHeaderPens(_Colors);
         _FillRectangle = _ColumnHeader.Bounds.AsZeroBasisRectangle;
         // The separator runs along the bottom row of pixels, under the rows that follow.
         _SeparatorStartPoint = new Point(0, _FillRectangle.Bottom - 1);
         // For a fill rectangle of 0,0,200,20, Right is 200 and Bottom is 20, giving a line from
         // (0,19) to (199,19), the last pixels inside the rectangle.
         _SeparatorEndPoint = new Point(_FillRectangle.Right - 1, _FillRectangle.Bottom - 1);
      }

      public override void Paint(Graphics aGraphics, Control aControl)
      {
         // The separator is drawn after the fill so the fill does not paint over it.
         PaintFill(aGraphics);
         PaintSeparator(aGraphics);
      }

      public override void Cleanup(Graphics aGraphics, Control aControl)
      {
         _ColumnHeader = null;
         _Colors = null;
         _Brushes = null;
         _Pens = null;
      }

      /// <summary>
      /// IsEnabled and IsDisabled are opposites of ParentEnabled, so one of the last two branches
      /// in each pass always has a true condition.
      /// </summary>
      public bool IsEnabled
      {
         get { return _ColumnHeader.ParentEnabled; }
      }

      public bool IsDisabled
      {
         get { return !_ColumnHeader.ParentEnabled; }
      }

      public bool IsHot
      {
         get { return _ColumnHeader.IsHot; }
      }

      public ColumnHeader ColumnHeader
      {
         get { return _ColumnHeader; }
      }

      public ColumnHeaderColors Colors
      {
         get { return _Colors; }
      }

      public ColumnHeaderBrushes PainterBrushes
      {
         get { return _Brushes; }
      }

      public ColumnHeaderPens PainterPens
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
