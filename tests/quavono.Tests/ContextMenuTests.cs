/*
 * Checks a label's popup menu end to end. A simulated right-click opens the popup at the clicked
 * point. A left click on the second item button fires only that item's Selected handler and hides
 * the popup. A click below the label closes the popup without selecting anything.
 */
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class ContextMenuTests
	{
		[Fact]
		public void RightClickOpensTheMenuAtThePointItemFiresSelectedAndOutsideClickHides()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				Label lLabel = new Label();
				lLabel.Text = "Right-click me";
				lLabel.Bounds.AsRectangle = new Rectangle(10, 10, 200, 100);
				lLabel.Parent = lLayout.WorkspaceCell;
				PopupMenuModel lModel = new PopupMenuModel();
				MenuItem lCopy = new MenuItem("&Copy");
				MenuItem lPaste = new MenuItem("&Paste");
				lModel.MenuItems.Add(lCopy);
				lModel.MenuItems.Add(lPaste);
				int lCopied = 0, lPasted = 0;
				lCopy.Selected += delegate(MenuItem aItem) { lCopied++; };
				lPaste.Selected += delegate(MenuItem aItem) { lPasted++; };
				lLabel.PopupMenuModel = lModel;
				TestForms.Show(lForm);
				FakeUser lUser = new FakeUser((FormAdapter)lForm.WindowsForm);
				// Read once and checked after both right-clicks, so both openings are expected to
				// show this same popup object.
				PopupMenuPopup lPopup = lLabel.PopupMenuController.Popup;

				Point lPoint = lLabel.CalculatedBounds.Form.Location;
				lPoint.Offset(30, 40);
				lUser.RightClick(lPoint);
				Assert.True(lPopup.IsDisplayed);
				Assert.Equal(lPoint, lPopup.Bounds.Location);
				// MenuItemButtons[1] is the button for Paste, the second item added to the model.
				lUser.LeftClick(lLabel.PopupMenuController.PopupMenu.MenuItemButtons[1]);
				Assert.Equal(1, lPasted);
				Assert.Equal(0, lCopied);
				Assert.False(lPopup.IsDisplayed);

				lUser.RightClick(lPoint);
				Assert.True(lPopup.IsDisplayed);
				// Fifty pixels below the label's bottom edge, in the same column as the
				// right-click; lCopied staying at 0 shows this click selected nothing.
				lUser.LeftClick(new Point(lPoint.X, lLabel.CalculatedBounds.Form.Bottom + 50));
				Assert.False(lPopup.IsDisplayed);
				Assert.Equal(0, lCopied);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
