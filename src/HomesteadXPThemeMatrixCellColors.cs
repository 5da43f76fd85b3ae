/*
 * Homestead theme colors for list view cells, assigned through the inherited setters, each of
 * which raises a change notification. Every fill and text state is shown, and of the borders only
 * the hot one is drawn.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
  public class HomesteadXPThemeMatrixCellColors : MatrixCellColors
  {
    public HomesteadXPThemeMatrixCellColors()
    {
      Fill =								      Color.FromArgb(252,252,249);
      HotFill =							      Color.FromArgb(228,231,217);
      DisabledFill =						  Color.FromArgb(252,252,249);
      DisabledSelectedFill =      Color.FromArgb(197,194,184);
      SelectedFill =						  Color.FromArgb(147,160,112);

      ShowFill =							      true;
      ShowDisabledFill =					  true;
      ShowDisabledSelectedFill =  true;
      ShowHotFill =						    true;
      ShowSelectedFill =					true;

      // Normal and disabled borders repeat the normal fill color and stay hidden. The hot and
      // selected borders reuse the selected fill color.
      Border =							      Color.FromArgb(252,252,249);
      DisabledBorder =					  Color.FromArgb(252,252,249);
      DisabledSelectedBorder =	  Color.FromArgb(197,194,184);
      HotBorder =							    Color.FromArgb(147,160,112);
      SelectedBorder =					  Color.FromArgb(147,160,112);

      ShowBorder =							      false;
      ShowDisabledBorder =				    false;
      ShowDisabledSelectedBorder =  false;
      ShowHotBorder =						      true;
      ShowSelectedBorder =				    false;

      Text =								Color.Black;
      HotText =						Color.Black;
      DisabledText =				  Color.FromArgb(149,149,151);
      // Disabled-selected text takes the normal fill color and is drawn over the disabled-selected
      // fill.
      DisabledSelectedText =  Color.FromArgb(252,252,249);
      SelectedText =				  Color.White;

      ShowText =						    true;
      ShowDisabledText =			  true;
      ShowDisabledSelectedText =  true;
      ShowHotText =					      true;
      ShowSelectedText =			    true;

      Focus =								      Color.FromArgb(108, 95,143);
    }
  }
}
