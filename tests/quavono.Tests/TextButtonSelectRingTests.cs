/*
 * Tests TextButtonSelectRing. In the first test three buttons share a ring with the first as its
 * default, and clicks are played through the form's Player. A single click selects a button and
 * unselects the one selected before it, a double click selects and locks, and clicking the default
 * selects it and clears the other's lock. TextSelected is raised for each selection in order, and
 * unselecting the default throws. The second test sets SelectedTextButton in code, without a form.
 */
using System.Collections.Generic;
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class TextButtonSelectRingTests
	{
		[Fact]
		public void ClickSelectsSecondClickLocksAndTheDefaultStaysSelectable()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				TextButton[] lButtons = new TextButton[3];
				for (int i = 0; i < 3; i++)
				{
					lButtons[i] = new TextButton("Button " + i);
					lButtons[i].Bounds.Location = new Point(10 + 100 * i, 10);
					lButtons[i].Parent = lLayout.WorkspaceCell;
				}
				// The first button is the default.
				TextButtonSelectRing lRing = new TextButtonSelectRing(lButtons);
				List<TextButton> lSelected = new List<TextButton>();
				lRing.TextSelected += delegate(TextButton aButton) { lSelected.Add(aButton); };
				TextButton lDefault = lButtons[0], lOther = lButtons[1];
				TestForms.Show(lForm);

				// The first click of the pair selects, the second locks.
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lOther));
				Assert.True(lOther.Selected && !lOther.Locked && !lDefault.Selected);
				// Both clicks of the double click select lButtons[2], the second also locking it;
				// the event list below shows two TextSelected calls for it.
				lForm.Player.InstantPlay(new DoubleClickInstruction(lButtons[2]));
				Assert.True(lButtons[2].Selected && lButtons[2].Locked);
				Assert.False(lOther.Selected);

				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lDefault));
				Assert.True(lDefault.Selected);
				Assert.False(lButtons[2].Selected || lButtons[2].Locked);
				// The order is lOther, then lButtons[2] twice from the double click, then
				// lDefault.
				Assert.Equal(new TextButton[] { lOther, lButtons[2], lButtons[2], lDefault }, lSelected.ToArray());
				// The default cannot be unselected directly; doing so throws.
				Assert.Throws<System.Exception>(delegate { lDefault.Selected = false; });
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void SettingTheSelectedButtonMovesTheSelectionOffTheDefault()
		{
			TextButton lDefault = new TextButton("Default"), lOther = new TextButton("Other");
			TextButtonSelectRing lRing = new TextButtonSelectRing(lDefault, lOther);
			int lSelected = 0;
			lRing.TextSelected += delegate(TextButton aButton) { lSelected++; };

			// Set in code, the selection raises TextSelected once and leaves the default
			// unselected.
			lRing.SelectedTextButton = lOther;

			Assert.True(lOther.Selected && !lDefault.Selected);
			Assert.Equal(1, lSelected);
		}
	}
}
