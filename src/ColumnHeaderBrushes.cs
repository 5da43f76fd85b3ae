/*
 * Hands out a new SolidBrush on every property read, built from the same-named color of the
 * ColumnHeaderColors passed to the constructor. The colors are read at call time, so later changes
 * appear on the next read.
 */
using System.Drawing;

namespace quavono
{
   public class ColumnHeaderBrushes
   {
      private ColumnHeaderColors _Colors;

      public ColumnHeaderBrushes(ColumnHeaderColors aColumnHeaderColors)
      {
         _Colors = aColumnHeaderColors;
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
