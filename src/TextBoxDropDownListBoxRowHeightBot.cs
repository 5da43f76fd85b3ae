/*
 * Copies the list box's row height onto the drop-down, then runs the row height bot on the same
 * controller.
 */
namespace quavono
{
    public class TextBoxDropDownListBoxRowHeightBot : TextBoxDropDownBot
    {
        protected override void Calibrate()
        {
            TextBoxDropDown.RowHeight = ListBox.RowHeight;

            TextBoxDropDownRowHeightBot RowHeightBot = new TextBoxDropDownRowHeightBot();

            RowHeightBot.Go(this.Controller);
        }


    }
}
