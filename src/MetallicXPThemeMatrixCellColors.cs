/*
 * Metallic theme colors for list view cells, set through the inherited setters, each of which
 * raises a change notification. Every fill and text state is shown, and only the hot border is
 * drawn.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
  public class MetallicXPThemeMatrixCellColors : MatrixCellColors
  {
    public MetallicXPThemeMatrixCellColors()
    {
      Fill =								      Color.White;
      HotFill =							      Color.FromArgb(229,228,232);
      DisabledFill =						  Color.White;
      DisabledSelectedFill =      Color.FromArgb(194,197,212);
      SelectedFill =						  Color.FromArgb(178,180,191);

      ShowFill =							      true;
      ShowDisabledFill =					  true;
      ShowDisabledSelectedFill =  true;
      ShowHotFill =						    true;
      ShowSelectedFill =					true;

      Border =							      Color.White;
      DisabledBorder =					  Color.White;
      DisabledSelectedBorder =	  Color.FromArgb(194,197,212);
      HotBorder =							    Color.FromArgb(169,171,181);
      SelectedBorder =					  Color.FromArgb(178,180,191);

      ShowBorder =							      false;
      ShowDisabledBorder =				    false;
      ShowDisabledSelectedBorder =  false;
      ShowHotBorder =						      true;
      ShowSelectedBorder =				    false;

      Text =								Color.Black;
      HotText =						Color.Black;
      DisabledText =				  Color.FromArgb(149,149,151);
      DisabledSelectedText =  Color.White;
      // Selected text is black here, where the blue and Homestead cell colors use white.
      SelectedText =				  Color.Black;

      ShowText =						    true;
      ShowDisabledText =			  true;
      ShowDisabledSelectedText =  true;
      ShowHotText =					      true;
      ShowSelectedText =			    true;

      // The focus color reuses the selected fill color, and the hot border uses the same color as
      // the Metallic list view border.
      Focus =								      Color.FromArgb(178,180,191);
    }
  }
}
