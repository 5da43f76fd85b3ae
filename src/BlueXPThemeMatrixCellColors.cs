/*
 * Blue theme colors for list view cells, set through the inherited setters, each of which raises a
 * change notification. Every fill and text state is shown, and of the borders only the hot one is
 * drawn.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
  public class BlueXPThemeMatrixCellColors : MatrixCellColors
  {
    public BlueXPThemeMatrixCellColors()
    {
      Fill =								      Color.White;
      HotFill =							      Color.FromArgb(230, 238, 252);
      DisabledFill =						  Color.White;
      DisabledSelectedFill =      Color.FromArgb(197, 194, 184);
      SelectedFill =						  Color.FromArgb( 49, 106, 197);

      ShowFill =							      true;
      ShowDisabledFill =					  true;
      ShowDisabledSelectedFill =  true;
      ShowHotFill =						    true;
      ShowSelectedFill =					true;

      // Normal and disabled borders repeat the white fill and stay hidden anyway. The visible hot
      // border reuses the selected fill color.
      Border =							      Color.White;
      DisabledBorder =					  Color.White;
      DisabledSelectedBorder =	  Color.FromArgb(197, 194, 184);
      HotBorder =							    Color.FromArgb( 49, 106, 197);
      SelectedBorder =					  Color.FromArgb( 49, 106, 197);

      ShowBorder =							      false;
      ShowDisabledBorder =				    false;
      ShowDisabledSelectedBorder =  false;
      ShowHotBorder =						      true;
      ShowSelectedBorder =				    false;

      Text =								Color.Black;
      HotText =						Color.Black;
      DisabledText =				  Color.FromArgb(197, 194, 184);
      // Selected text is white whether or not the parent is enabled, so it is drawn over either
      // the selected or the disabled-selected fill.
      DisabledSelectedText =  Color.White;
      SelectedText =				  Color.White;

      ShowText =						    true;
      ShowDisabledText =			  true;
      ShowDisabledSelectedText =  true;
      ShowHotText =					      true;
      ShowSelectedText =			    true;

      Focus =								      Color.FromArgb(206, 149,  58);
    }
  }
}
