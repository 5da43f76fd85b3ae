using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class LockableTriggerTests
	{
		[Fact]
		public void PressOpensThePopupOutsideClickHidesItAndDoubleClickLocksIt()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				TextButton lButton = new TextButton("Open");
				lButton.Bounds.AsRectangle = new Rectangle(10, 10, 80, 24);
				lButton.Parent = lLayout.WorkspaceCell;
				TestForms.Show(lForm);
				BasicPopup lPopup = new BasicPopup();
				lPopup.Bounds.AsRectangle = new Rectangle(300, 200, 120, 80);
				LockableTrigger lTrigger = new LockableTrigger(lButton, lPopup);
				FakeUser lUser = new FakeUser((FormAdapter)lForm.WindowsForm);
				Point lOutside = lLayout.WorkspaceCell.CalculatedBounds.Form.Location;
				lOutside.Offset(200, 150);

				// The mouse comes over the button; the press opens the popup and the release
				// that ends it leaves it open.
				lUser.MouseMove(lButton);
				lForm.Player.InstantPlay(new LeftMouseDownInstruction(lButton));
				Assert.True(lPopup.IsDisplayed);
				lForm.Player.InstantPlay(new LeftMouseUpInstruction(lButton));
				Assert.True(lPopup.IsDisplayed);
				Assert.Same(lTrigger, lPopup.Trigger);
				lUser.MouseMove(lOutside);
				lUser.LeftClick(lOutside);
				Assert.False(lPopup.IsDisplayed);

				// A double click opens and locks it: a click outside leaves it, a second double
				// click unlocks and hides it.
				lUser.MouseMove(lButton);
				lForm.Player.InstantPlay(new DoubleClickInstruction(lButton));
				Assert.True(lTrigger.Locked);
				lUser.MouseMove(lOutside);
				lUser.LeftClick(lOutside);
				Assert.True(lPopup.IsDisplayed);
				lUser.MouseMove(lButton);
				lForm.Player.InstantPlay(new DoubleClickInstruction(lButton));
				Assert.False(lTrigger.Locked);
				Assert.False(lPopup.IsDisplayed);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
