/*
 * Checks that instructions queued on a form's Player really reach the shown form: a mouse click on
 * a button and two key clicks. It also checks that Block does not return until the queued work has
 * played, including an instruction added while playback is running. ShowForm builds the setup both
 * tests share: a 640x480 form with an Ancone layout and one button in its workspace cell, shown
 * and painted.
 */
using System.Drawing;
using System.Text;
using Xunit;

namespace quavono.Tests
{
	public class PlaybackTests
	{
		/// <summary>
		/// Hands the button out through the out parameter so each test can hook its events before
		/// anything is played.
		/// </summary>
		private static ApplicationForm ShowForm(out TextButton aButton)
		{
			ApplicationForm lForm = new ApplicationForm();
			Ancone lLayout = TestForms.Layout(lForm);
			aButton = new TextButton("Click me");
			aButton.Bounds.Location = new Point(10, 40);
			aButton.Bounds.Size = new Size(80, 24);
			aButton.Parent = lLayout.WorkspaceCell;
			TestForms.Show(lForm);
			return lForm;
		}

		[Fact]
		public void PlayedClickAndTypingReachFormBeforeBlockReturns()
		{
			TextButton lButton;
			ApplicationForm lForm = ShowForm(out lButton);
			int lClicks = 0;
			lButton.Click += delegate(TextButton aButton) { lClicks++; };
			StringBuilder lTyped = new StringBuilder();
			lForm.Keyboard.H.KeyDown += delegate(Key aKey) { lTyped.Append('h'); };
			lForm.Keyboard.I.KeyDown += delegate(Key aKey) { lTyped.Append('i'); };

			Player lPlayer = lForm.Player;
			lPlayer.Speed = 20;
			lPlayer.Add(new LeftMouseClickInstruction(lButton));
			lPlayer.Add(new KeyClickInstruction(KeyValue.H));
			lPlayer.Add(new KeyClickInstruction(KeyValue.I));
			lPlayer.Play();
			// The assertions below read counters that only the played instructions change, so they
			// depend on Block waiting until those instructions have run.
			lPlayer.Block();

			Assert.Equal(1, lClicks);
			Assert.Equal("hi", lTyped.ToString());
			// False here shows that playing emptied the queue.
			Assert.False(lPlayer.HasInstructions);
			lForm.WindowsForm.Close();
		}

		[Fact]
		public void InstructionAddedDuringPlaybackPlaysBeforeBlockReturns()
		{
			TextButton lButton;
			ApplicationForm lForm = ShowForm(out lButton);
			Player lPlayer = lForm.Player;
			lPlayer.Speed = 20;
			bool lLatePlayed = false;
			// The added instruction lies beyond the buzz limit set when play started.
			lPlayer.Add(new CallbackInstruction(delegate {
				// This Add runs inside the outer callback while it is being played, so the queue
				// grows after Play has already started.
				lPlayer.Add(new CallbackInstruction(delegate { lLatePlayed = true; }));
			}));
			lPlayer.Play();
			lPlayer.Block();

			Assert.True(lLatePlayed);
			lForm.WindowsForm.Close();
		}
	}
}
