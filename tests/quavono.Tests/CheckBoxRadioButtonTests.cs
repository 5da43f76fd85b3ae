/*
 * Checks that clicks step a mixed check box through mixed, checked, unchecked and back to mixed.
 * It also checks that a RadioButtonCheckRing keeps exactly one button checked as clicks move the
 * check. A second fact sets Checked directly, with no form. Two helpers turn states into strings,
 * so one assertion can compare a whole sequence.
 */
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class CheckBoxRadioButtonTests
	{
		private static string State(CheckBox aCheckBox)
		{
			// Mixed is tested first, so a mixed box reads "mixed" whatever Checked holds.
			return aCheckBox.Mixed ? "mixed" : aCheckBox.Checked ? "checked" : "unchecked";
		}

		private static string Checked(RadioButton[] aButtons)
		{
			// The string has one character per button, in array order; with three buttons and the
			// first checked it gives "x--".
			string lChecked = string.Empty;
			foreach (RadioButton lButton in aButtons)
				lChecked += lButton.Checked ? "x" : "-";
			return lChecked;
		}

		[Fact]
		public void ClicksCycleAMixedCheckBoxAndMoveTheOneCheckInARadioGroup()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				CheckBox lCheckBox = new CheckBox();
				lCheckBox.Text = "Mixed";
				lCheckBox.Mixed = true;
				lCheckBox.Bounds.Location = new Point(10, 10);
				lCheckBox.Parent = lLayout.WorkspaceCell;
				RadioButton[] lRadios = new RadioButton[3];
				for (int i = 0; i < 3; i++)
				{
					lRadios[i] = new RadioButton();
					lRadios[i].Text = "Radio " + i;
					lRadios[i].Bounds.Location = new Point(10, 40 + 25 * i);
					lRadios[i].Parent = lLayout.WorkspaceCell;
				}
				RadioButtonCheckRing lGroup = new RadioButtonCheckRing(lRadios);
				TestForms.Show(lForm);

				string lStates = State(lCheckBox);
				int lChanged = 0;
				// The handler is attached after the start state is read, so it counts only the
				// three clicks, and each of them raises it once.
				lCheckBox.CheckedChanged += delegate(CheckBox aCheckBox) { lChanged++; };
				for (int i = 0; i < 3; i++)
				{
					lForm.Player.InstantPlay(new LeftMouseClickInstruction(lCheckBox));
					lStates += " " + State(lCheckBox);
				}
				Assert.Equal("mixed checked unchecked mixed", lStates);
				Assert.Equal(3, lChanged);

				// The first button added holds the check; a click moves it, a click on the checked
				// one keeps it.
				string lGroupStates = Checked(lRadios);
				RadioButton lSelected = null;
				lGroup.SelectedChanged += delegate(RadioButton aNew, RadioButton aOld) { lSelected = aNew; };
				foreach (int i in new int[] { 2, 2, 1 })
				{
					lForm.Player.InstantPlay(new LeftMouseClickInstruction(lRadios[i]));
					lGroupStates += " " + Checked(lRadios);
				}
				// Traced: the start is x--, clicking 2 gives --x, clicking 2 again keeps --x, and
				// clicking 1 gives -x-; lSelected holds the last new button.
				Assert.Equal("x-- --x --x -x-", lGroupStates);
				Assert.Same(lRadios[1], lSelected);
				Assert.Same(lRadios[1], lGroup.Selected);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void UncheckingAButtonThatIsNotCheckedLeavesTheCheckWhereItIs()
		{
			RadioButton[] lRadios = new RadioButton[] { new RadioButton(), new RadioButton(), new RadioButton() };
			new RadioButtonCheckRing(lRadios);

			lRadios[2].Checked = false;

			Assert.Equal("x--", Checked(lRadios));
		}
	}
}
