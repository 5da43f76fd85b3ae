/*
 * Creates a new Pen on every property read from the current separator color of the given
 * ColumnSplitterColors. The splitter painter draws its vertical line with these pens.
 */
using System.Drawing;

namespace quavono
{
   public class ColumnSplitterPens
   {
      private ColumnSplitterColors _Colors;

      public ColumnSplitterPens(ColumnSplitterColors aColumnSplitterColors)
      {
         _Colors = aColumnSplitterColors;
      }

      public Pen Separator
      {
         get { return new Pen(_Colors.Separator); }
      }

      public Pen HotSeparator
      {
         get { return new Pen(_Colors.HotSeparator); }
      }

      public Pen DisabledSeparator
      {
         get { return new Pen(_Colors.DisabledSeparator); }
      }
   }
}
