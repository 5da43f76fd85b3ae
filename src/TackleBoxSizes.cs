/*
 * Supplies one fixed set of pixel dimensions, margins and offsets for laying out check boxes,
 * radio buttons, lists, text boxes, buttons, toolbars and shutters. Every field is readonly and
 * assigned in the constructor, so an instance cannot change after it is built. Most values are
 * literal. The two text-left offsets are sums of fields set earlier in the same constructor, so
 * those fields must be assigned first.
 */
using System.Drawing;

namespace quavono
{
public class TackleBoxSizes
{
    public readonly int CheckBoxWidth;

    public readonly int CheckBoxHeight;

    public readonly int CheckBoxMargin;

    public readonly int CheckBoxTextSeparation;

    /// <summary>
    /// Horizontal start of a check box's caption: margin plus box width plus gap. With the
    /// constructor's values that is 2 + 13 + 4 = 19.
    /// </summary>
    public readonly int CheckBoxTextLeft;

    public readonly int CheckBoxTextTop;

    public readonly int ColumnButtonHeight;

    public readonly int ColumnButtonMargin;

    public readonly int ColumnHeaderHeight;

    public readonly int ColumnSplitterHeight;

    public readonly int ControlShadowThickness;

    /// <summary>
    /// A count of entries rather than a pixel size; the constructor sets it to 8.
    /// </summary>
    public readonly int DropDownCount;

    public readonly int DropDownListTextLeftMargin;

    public readonly int DropDownListTextTopMargin;

    public readonly int DropDownListTextRightMargin;

    public readonly int DropDownListTextBottomMargin;

    public readonly int DropDownButtonWidth;

    public readonly int DropDownButtonHeight;

    public readonly int LabelWidth;

    public readonly int LabelHeight;

    public readonly int LabelMargin;

    public readonly int ListBoxRowMargin;

    public readonly int ListViewWidth;

    public readonly int ListViewHeight;

    public readonly int ListViewRowHeight;

    public readonly int ListViewIconColumnWidth;

    public readonly int ListViewCellMargin;

    public readonly int RadioButtonCircleWidth;

    public readonly int RadioButtonCircleHeight;

    public readonly int RadioButtonMargin;

    public readonly int RadioButtonTextSeparation;

    /// <summary>
    /// Derived like CheckBoxTextLeft but with the radio circle's width: 2 + 12 + 4 = 18.
    /// </summary>
    public readonly int RadioButtonTextLeft;

    public readonly int RadioButtonTextTop;

    public readonly int SystemButtonWidth;

    public readonly int SystemButtonHeight;

    public readonly int TextBoxWidth;

    public readonly int TextBoxHeight;

    public readonly int TextBoxMinimumHeight;

    public readonly int TextBoxMinimumWidth;

    /// <summary>
    /// A Point rather than an int, holding separate X and Y offsets; both are 3.
    /// </summary>
    public readonly Point TextBoxEditOffset;

    public readonly int TextBoxLeftMargin;

    public readonly int TextBoxTopMargin;

    public readonly int TextBoxRightMargin;

    public readonly int TextBoxBottomMargin;

    public readonly int TextBoxErrorMargin;

    public readonly int TextBoxDropDownLeftMargin;

    public readonly int TextBoxDropDownTopMargin;

    public readonly int TextBoxDropDownRightMargin;

    public readonly int TextBoxDropDownBottomMargin;

    public readonly Point TextBoxDropDownEditOffset;

    public readonly int TextButtonWidth;

    public readonly int TextButtonHeight;

    public readonly int ToolbarHeight;

    public readonly int ToolSeparatorWidth;

    public readonly int ToolButtonWidth;

    public readonly int ToolButtonHeight;

    public readonly int UpDownShutterHeight;

    public readonly int VerticalShutterWidth;

    public readonly int HorizontalShutterHeight;

    /// <summary>
    /// Pixel sizes of the standard look; the shutter sizes match a divider's thickness.
    /// </summary>
    public TackleBoxSizes()
    {
        CheckBoxWidth = 13; CheckBoxHeight = 13; CheckBoxMargin = 2; CheckBoxTextSeparation = 4;
        // Reads three fields assigned on the line above. An unassigned int field still holds 0, so
        // moving this assignment before them would silently give 0 instead of 19.
        CheckBoxTextLeft = CheckBoxMargin + CheckBoxWidth + CheckBoxTextSeparation; CheckBoxTextTop = 1;
        ColumnButtonHeight = 20; ColumnButtonMargin = 4; ColumnHeaderHeight = 20; ColumnSplitterHeight = 20;
        ControlShadowThickness = 4;
        DropDownCount = 8;
        DropDownListTextLeftMargin = 3; DropDownListTextTopMargin = 3; DropDownListTextRightMargin = 3; DropDownListTextBottomMargin = 3;
        DropDownButtonWidth = 17; DropDownButtonHeight = 21;
        LabelWidth = 100; LabelHeight = 21; LabelMargin = 2;
        ListBoxRowMargin = 2;
        ListViewWidth = 240; ListViewHeight = 160; ListViewRowHeight = 18; ListViewIconColumnWidth = 20; ListViewCellMargin = 4;
        RadioButtonCircleWidth = 12; RadioButtonCircleHeight = 12; RadioButtonMargin = 2; RadioButtonTextSeparation = 4;
        // Depends on the line above in the same way, and gives 18 with the current values.
        RadioButtonTextLeft = RadioButtonMargin + RadioButtonCircleWidth + RadioButtonTextSeparation; RadioButtonTextTop = 1;
        SystemButtonWidth = 75; SystemButtonHeight = 23;
        TextBoxWidth = 120; TextBoxHeight = 21; TextBoxMinimumHeight = 21; TextBoxMinimumWidth = 20;
        TextBoxEditOffset = new Point(3, 3);
        TextBoxLeftMargin = 2; TextBoxTopMargin = 2; TextBoxRightMargin = 2; TextBoxBottomMargin = 2;
        TextBoxErrorMargin = 16;
        TextBoxDropDownLeftMargin = 2; TextBoxDropDownTopMargin = 2; TextBoxDropDownRightMargin = 2; TextBoxDropDownBottomMargin = 2;
        TextBoxDropDownEditOffset = new Point(3, 3);
        TextButtonWidth = 75; TextButtonHeight = 23;
        ToolbarHeight = 26; ToolSeparatorWidth = 6; ToolButtonWidth = 23; ToolButtonHeight = 22;
        // All three shutter sizes are set to the same value, 7, so the up-down, vertical and
        // horizontal shutters share one thickness.
        UpDownShutterHeight = 7; VerticalShutterWidth = 7; HorizontalShutterHeight = 7;
    }

}

}
