/*
 * Paints a column button in three passes (fill, then border, then text). Each pass picks one color
 * set from the button's state, checked in the order selected, down, hot, enabled, disabled.
 * Prepare must run first: it caches the button, its colors, text, font, brushes, pens, rectangles
 * and text positions in fields that the paint passes and state properties read, and Cleanup drops
 * those references afterwards. The brushes and pens read the cached colors object when each one is
 * fetched, so a color changed between Prepare and Paint is still picked up.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace quavono
{
   public class ColumnButtonPainter : Painter
   {
      /// <summary>
      /// Set by Prepare and read by every state property, so IsHot, IsDown and the others need
      /// Prepare to have run.
      /// </summary>
      private ColumnButton _ColumnButton;
      private ColumnButtonColors _Colors;
      private ColumnButtonBrushes _Brushes;
      private ColumnButtonPens _Pens;
      private string _Text;
      private Font _Font;
      private Rectangle _FillRectangle;
      private Rectangle _BorderRectangle;
      private Point _TextLocation;
      /// <summary>
      /// Origin shift from the button's text metric, applied negated while the text is drawn.
      /// </summary>
      private Point _TranslateTransform;
      private Point _DownTextLocation;
      private Point _SelectedTextLocation;

      /// <summary>
      /// A branch is skipped when its Show flag is off, so a hot button with ShowHotFill false
      /// falls through to the plain enabled fill. When a state fill is drawn and Painter's
      /// IsTranslucent reports its color as translucent, the normal fill goes down first (if
      /// ShowFill is on), so the state color blends over the normal fill rather than over whatever
      /// lies beneath.
      /// </summary>
      protected void PaintFill(Graphics aGraphics)
      {
         if (IsSelected && _Colors.ShowSelectedFill)
         {
            if ((_Colors.ShowFill) && (IsTranslucent(_Colors.SelectedFill)))
            {
               aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
            }

            aGraphics.FillRectangle(_Brushes.SelectedFill, _FillRectangle);
         }
         else if (IsDown && _Colors.ShowDownFill)
         {
            if ((_Colors.ShowFill) && (IsTranslucent(_Colors.DownFill)))
            {
               aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
            }

            aGraphics.FillRectangle(_Brushes.DownFill, _FillRectangle);
         }
         else if (IsHot && _Colors.ShowHotFill)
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
      /// Draws at most one outline: the first state whose condition holds and whose Show flag is
      /// on. If no state qualifies, no border is drawn.
      /// </summary>
      protected void PaintBorder(Graphics aGraphics)
      {
         if (IsSelected && _Colors.ShowSelectedBorder)
         {
            aGraphics.DrawRectangle(_Pens.SelectedBorder, _BorderRectangle);
         }
         else if (IsDown && _Colors.ShowDownBorder)
         {
            aGraphics.DrawRectangle(_Pens.DownBorder, _BorderRectangle);
         }
         else if (IsHot && _Colors.ShowHotBorder)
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

      /// <summary>
      /// Brush and position are chosen together. Selected and down text use the offset position
      /// computed in Prepare, and the other states use the plain one.
      /// </summary>
      protected void PaintText(Graphics aGraphics)
      {
         Brush lBrush;
         Point lLocation = Point.Empty;

         if (IsSelected && _Colors.ShowSelectedText)
         {
            lBrush = _Brushes.SelectedText;
            lLocation = _SelectedTextLocation;
         }
         else if (IsDown && _Colors.ShowDownText)
         {
            lBrush = _Brushes.DownText;
            lLocation = _DownTextLocation;
         }
         else if (IsHot && _Colors.ShowHotText)
         {
            lBrush = _Brushes.HotText;
            lLocation = _TextLocation;
         }
         else if (IsEnabled && _Colors.ShowText)
         {
            lBrush = _Brushes.Text;
            lLocation = _TextLocation;
         }
         else if (IsDisabled && _Colors.ShowDisabledText)
         {
            lBrush = _Brushes.DisabledText;
            lLocation = _TextLocation;
         }
         else
         {
            // A null brush marks that no text state applies, and the draw below is skipped.
            lBrush = null;
         }

         if (lBrush != null)
         {
            // The graphics state is saved and then restored in finally, so the translation applied
            // for the text does not reach later drawing on the same Graphics, even if DrawString
            // throws.
            GraphicsState lState = aGraphics.Save();

            try
            {
               // Moving the origin by minus TranslateTransform shifts the drawn text. For example,
               // a TranslateTransform of (2,0) with a location of (4,3) draws at (2,3) in button
               // coordinates.
               aGraphics.TranslateTransform(-_TranslateTransform.X, -_TranslateTransform.Y);
               aGraphics.DrawString(_Text, _Font, lBrush, lLocation.X, lLocation.Y);
            }
            finally
            {
               aGraphics.Restore(lState);
            }
         }
      }

      public override void Prepare(Graphics aGraphics, Control aControl)
      {
         // The cast throws InvalidCastException if this painter is handed any control other than a
         // ColumnButton.
         _ColumnButton = (ColumnButton)aControl;

         _Colors = _ColumnButton.Colors;
         _Text = _ColumnButton.Text;
         _Font = _ColumnButton.Font;

         _Brushes = new ColumnButtonBrushes(_Colors);
         _Pens = new ColumnButtonPens(_Colors);

         // Fill and border use separate rectangles taken from Bounds. Graphics.DrawRectangle
         // strokes one pixel past the right and bottom of the rectangle it is given, and
         // FillRectangle does not.
         _FillRectangle = _ColumnButton.Bounds.AsZeroBasisRectangle;
         _BorderRectangle = _ColumnButton.Bounds.AsZeroBasisDrawRectangle;

         // The text position and origin shift both come from the button's ITextMetric
         // implementation.
         _TextLocation = ((ITextMetric)_ColumnButton).TextMetric.Location;
         _TranslateTransform = ((ITextMetric)_ColumnButton).TextMetric.TranslateTransform;

         // Calculate the text location when the button is down.
         _DownTextLocation = _TextLocation;
         // For example, a text location of (4,3) becomes (5,4), nudging the pressed text one pixel
         // right and down.
         _DownTextLocation.Offset(1, 1);

         // Shift the text the same way when the button is selected.
         _SelectedTextLocation = _DownTextLocation;
      }

      /// <summary>
      /// The order matters: the border is drawn over the fill, and the text goes last so nothing
      /// covers it. Paint reads only the fields set by Prepare, not aControl.
      /// </summary>
      public override void Paint(Graphics aGraphics, Control aControl)
      {
         PaintFill(aGraphics);
         PaintBorder(aGraphics);
         PaintText(aGraphics);
      }

      /// <summary>
      /// Releases the references Prepare took. The state properties dereference _ColumnButton, so
      /// they fail after Cleanup until the next Prepare.
      /// </summary>
      public override void Cleanup(Graphics aGraphics, Control aControl)
      {
         _ColumnButton = null;
         _Colors = null;
         _Font = null;
         _Brushes = null;
         _Pens = null;
      }

      /// <summary>
      /// IsEnabled and IsDisabled are exact opposites of ParentEnabled, so in every pass exactly
      /// one of the last two conditions is true.
      /// </summary>
      public bool IsEnabled
      {
         get { return _ColumnButton.ParentEnabled; }
      }

      public bool IsDisabled
      {
         get { return !_ColumnButton.ParentEnabled; }
      }

      public bool IsHot
      {
         get { return _ColumnButton.IsHot; }
      }

      public bool IsDown
      {
         // A button counts as down only while it is hot, the left mouse button is held, and the
         // last mouse-move point lies inside its scrolled calculated bounds. Dragging off the
         // button while holding the mouse button therefore drops the pressed look.
         get { return (_ColumnButton.IsHot && _ColumnButton.Mouse.LeftButtonDown && _ColumnButton.CalculatedBounds.Scrolled.Contains(_ColumnButton.MouseMovePoint)); }
      }

      public bool IsSelected
      {
         get { return _ColumnButton.Selected; }
      }

      public ColumnButton ColumnButton
      {
         get { return _ColumnButton; }
      }

      public ColumnButtonColors Colors
      {
         get { return _Colors; }
      }

      public Font Font
      {
         get { return _Font; }
      }

      public string Text
      {
         get { return _Text; }
      }

      public ColumnButtonBrushes PainterBrushes
      {
         get { return _Brushes; }
      }

      public ColumnButtonPens PainterPens
      {
         get { return _Pens; }
      }

      public Rectangle FillRectangle
      {
         get { return _FillRectangle; }
      }

      public Rectangle BorderRectangle
      {
         get { return _BorderRectangle; }
      }

      public Point TextLocation
      {
         get { return _TextLocation; }
      }

      public Point DownTextLocation
      {
         get { return _DownTextLocation; }
      }

      public Point SelectedTextLocation
      {
         get { return _SelectedTextLocation; }
      }
   }
}
