/*
 * Creates a new Pen on every property read, using the matching color from the ColumnButtonColors
 * given to the constructor, so a color changed after construction appears on the next read.
 */
using System.Drawing;

namespace quavono
{
   public class ColumnButtonPens
   {
      private ColumnButtonColors _Colors;

      public ColumnButtonPens(ColumnButtonColors aColumnButtonColors)
      {
         _Colors = aColumnButtonColors;
      }

      public Pen Border
      {
         get { return new Pen(_Colors.Border); }
      }

      public Pen DownBorder
      {
         get { return new Pen(_Colors.DownBorder); }
      }

      public Pen HotBorder
      {
         get { return new Pen(_Colors.HotBorder); }
      }

      public Pen DisabledBorder
      {
         get { return new Pen(_Colors.DisabledBorder); }
      }

      public Pen SelectedBorder
      {
         get { return new Pen(_Colors.SelectedBorder); }
      }
   }
}
