/*
 * Checks Tab, Shift+Tab and Space on three check boxes with the middle one disabled. After each
 * key it records a string with one letter per box: f for focused, x for checked but unfocused, and
 * - otherwise.
 */
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class FocusRingTests
	{
		private static string Focused(CheckBox[] aBoxes)
		{
			string lFocused = string.Empty;
			foreach (CheckBox lBox in aBoxes)
				lFocused += lBox.Focuser.Focused ? "f" : lBox.Checked ? "x" : "-";
			return lFocused;
		}

		[Fact]
		public void TabAndShiftTabSkipTheDisabledControlAndSpaceReachesTheFocusedOne()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				// A main window takes Tab once its program turns the ring on.
				lForm.FocusRing.Enabled = true;
				CheckBox[] lBoxes = new CheckBox[3];
				for (int i = 0; i < 3; i++)
				{
					lBoxes[i] = new CheckBox();
					lBoxes[i].Text = "Box " + i;
					lBoxes[i].Bounds.Location = new Point(10, 10 + 25 * i);
					lBoxes[i].Parent = lLayout.WorkspaceCell;
				}
				lBoxes[1].Enabled = false;
				TestForms.Show(lForm);
				Player lPlayer = lForm.Player;

				string lSteps = Focused(lBoxes);
				lPlayer.InstantPlay(new KeyClickInstruction(KeyValue.Tab));
				lSteps += " " + Focused(lBoxes);
				lPlayer.InstantPlay(new KeyClickInstruction(KeyValue.Tab));
				lSteps += " " + Focused(lBoxes);
				lPlayer.InstantPlay(new KeyClickInstruction(KeyValue.Space));
				lSteps += " " + Focused(lBoxes);
				lPlayer.InstantPlay(new KeyClickInstruction(KeyValue.Shift, KeyValue.Tab));
				lSteps += " " + Focused(lBoxes);
				lPlayer.InstantPlay(new KeyClickInstruction(KeyValue.Space));
				lSteps += " " + Focused(lBoxes);

				// Step by step: nothing is focused at first, Tab focuses box 0, and the next Tab
				// skips disabled box 1 to box 2. Space checks box 2, its x hidden by f. Shift+Tab
				// goes back past box 1 to box 0, showing box 2's x. Space then checks box 0, which
				// still shows f because it keeps focus.
				Assert.Equal("--- f-- --f --f f-x f-x", lSteps);
				Assert.True(lBoxes[0].Checked);
				Assert.False(lBoxes[1].Checked);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
