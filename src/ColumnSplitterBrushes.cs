/*
 * Returns a new SolidBrush on every property read, built at that moment from the same-named color
 * of the ColumnSplitterColors given to the constructor.
 */
using System.Drawing;

namespace quavono
{
   public class ColumnSplitterBrushes
   {
      private ColumnSplitterColors _Colors;

      public ColumnSplitterBrushes(ColumnSplitterColors aColumnSplitterColors)
      {
         _Colors = aColumnSplitterColors;
      }

      public Brush Fill
      {
         get { return new SolidBrush(_Colors.Fill); }
      }

      public Brush HotFill
      {
         get { return new SolidBrush(_Colors.HotFill); }
      }

      public Brush DisabledFill
      {
         get { return new SolidBrush(_Colors.DisabledFill); }
      }

      public Brush Separator
      {
         get { return new SolidBrush(_Colors.Separator); }
      }

      public Brush HotSeparator
      {
         get { return new SolidBrush(_Colors.HotSeparator); }
      }

      public Brush DisabledSeparator
      {
         get { return new SolidBrush(_Colors.DisabledSeparator); }
      }
   }
}
