using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class ToolbarTests
	{
		[Fact]
		public void ToolButtonClicksAndToolDropDownOpensItsPopupUnderItself()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				lForm.Bounds.Size = new Size(640, 480);
				Oriel lLayout = GridBagLayouts.Oriel;
				lForm.ControlOverlay = lLayout;
				ToolButton lButton = new ToolButton();
				lButton.Image = new Bitmap(16, 16);
				lButton.Bounds.Location = new Point(2, 2);
				lButton.Parent = lLayout.ToolbarCell;
				ToolDropDown lDropDown = new ToolDropDown();
				lDropDown.Image = new Bitmap(16, 16);
				lDropDown.Bounds.Location = new Point(lButton.Bounds.Right + 4, 2);
				lDropDown.Parent = lLayout.ToolbarCell;
				TestForms.Show(lForm);
				int lClicks = 0;
				lButton.Click += delegate(ToolButton aButton) { lClicks++; };

				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lButton));
				Assert.Equal(1, lClicks);

				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lDropDown.DropDownButton));
				Assert.True(lDropDown.IsDisplayed);
				Assert.True(lDropDown.ToolButton.Displayed);
				Rectangle lUnder = lDropDown.CalculatedBounds.FormScrolled.AsRectangle;
				Assert.Equal(new Point(lUnder.Left, lUnder.Bottom), lDropDown.Popup.CalculatedBounds.Form.Location);
				// A second click on the arrow closes it again.
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lDropDown.DropDownButton));
				Assert.False(lDropDown.IsDisplayed);
				Assert.False(lDropDown.ToolButton.Displayed);
				Assert.Equal(1, lClicks);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
