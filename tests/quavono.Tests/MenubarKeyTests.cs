using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class MenubarKeyTests
	{
		private static void Play(ApplicationForm aForm, params KeyValue[] aKeys)
		{
			foreach (KeyValue lKey in aKeys)
				aForm.Player.InstantPlay(new KeyClickInstruction(lKey));
		}

		[Fact]
		public void AltArrowsAndEnterPickTheHotItemAndEscLeavesTheBar()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				lForm.Bounds.Size = new Size(640, 480);
				lForm.ControlOverlay = GridBagLayouts.Finial;
				MenuModel lModel = new MenuModel();
				Menu lFile = new Menu("&File");
				lFile.MenuItems.Add(new MenuItem("&Open"));
				MenuItem lSave = new MenuItem("&Save");
				lFile.MenuItems.Add(lSave);
				Menu lEdit = new Menu("&Edit");
				lEdit.MenuItems.Add(new MenuItem("&Copy"));
				lModel.Menus.Add(lFile);
				lModel.Menus.Add(lEdit);
				lForm.MenuModel = lModel;
				TestForms.Show(lForm);
				string lPicked = "";
				lSave.Selected += delegate(MenuItem aItem) { lPicked += aItem.Text; };
				MenubarController lBar = lForm.MenubarController;
				MenuButton lFileButton = lForm.Menubar.MenuButtons[0];
				MenuButton lEditButton = lForm.Menubar.MenuButtons[1];

				// Alt pressed with a letter, the letter let go first, leaves the bar alone.
				lForm.Player.InstantPlay(new KeyClickInstruction(KeyValue.Alt, KeyValue.X));
				Assert.False(lBar.HasNavigationFocus);

				// Alt enters the bar on File; Right and Left move the hot button.
				Play(lForm, KeyValue.Alt);
				Assert.True(lBar.HasNavigationFocus);
				Assert.True(lFileButton.LockedHot);
				Play(lForm, KeyValue.RightArrow);
				Assert.True(lEditButton.LockedHot);
				Assert.False(lFileButton.LockedHot);
				Play(lForm, KeyValue.LeftArrow);
				Assert.True(lFileButton.LockedHot);

				// Down opens File on its first item, Down again moves to Save, Enter picks it.
				Play(lForm, KeyValue.DownArrow);
				Assert.Same(lFile, lBar.DisplayedMenu);
				Play(lForm, KeyValue.DownArrow, KeyValue.Enter);
				Assert.Equal("&Save", lPicked);
				Assert.Null(lBar.DisplayedMenu);
				Assert.False(lBar.HasNavigationFocus);

				// Esc in an open menu goes back to the bar; Esc on the bar leaves it.
				Play(lForm, KeyValue.Alt, KeyValue.DownArrow, KeyValue.Esc);
				Assert.Null(lBar.DisplayedMenu);
				Assert.True(lBar.HasNavigationFocus);
				Play(lForm, KeyValue.Esc);
				Assert.False(lBar.HasNavigationFocus);
				Assert.False(lFileButton.LockedHot);
				Play(lForm, KeyValue.DownArrow);
				Assert.Null(lBar.DisplayedMenu);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
