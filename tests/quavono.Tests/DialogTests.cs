/*
 * Opens a real modal dialog with OK and Cancel, plays one simulated input from its Shown handler
 * and checks the result ShowDialog returns; a second test checks that the default ring passes the
 * default flag between buttons.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace quavono.Tests
{
	public class DialogTests
	{
		// Shows a dialog with OK (added first, so the default) and Cancel modally, plays the input
		// once it is up and returns what ShowDialog returned; Abort if the input left it open.
		private static DialogResult ShowAndPlay(System.Func<OKButton, Instruction> aInput)
		{
			Dialog lDialog = new Dialog();
			lDialog.Bounds.Size = new Size(300, 150);
			OKButton lOK = new OKButton();
			lOK.Bounds.Location = new Point(60, 60);
			lOK.Parent = lDialog.ControlOverlay;
			quavono.CancelButton lCancel = new quavono.CancelButton();
			lCancel.Bounds.Location = new Point(150, 60);
			lCancel.Parent = lDialog.ControlOverlay;
			// Input is played from Shown because ShowDialog does not return until the dialog
			// closes.
			lDialog.WindowsForm.Shown += delegate
			{
				lDialog.Player.InstantPlay(aInput(lOK));
				if (lDialog.DialogResult == DialogResult.None)
					lDialog.DialogResult = DialogResult.Abort;
			};
			try
			{
				return lDialog.ShowDialog();
			}
			finally
			{
				// A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
				// disposed here.
				lDialog.WindowsForm.Dispose();
			}
		}

		[Fact]
		public void OKEscAndEnterCloseTheModalDialogWithTheirResults()
		{
			// Each call builds a fresh dialog, so no case inherits state from the one before.
			Assert.Equal(DialogResult.OK, ShowAndPlay(delegate(OKButton aOK) { return new LeftMouseClickInstruction(aOK); }));
			Assert.Equal(DialogResult.Cancel, ShowAndPlay(delegate { return new EscInstruction(); }));
			Assert.Equal(DialogResult.OK, ShowAndPlay(delegate { return new EnterInstruction(); }));
		}

		[Fact]
		public void SettingTheDefaultButtonTakesTheDefaultFromTheOldOne()
		{
			SystemButtonDefaultRing lRing = new SystemButtonDefaultRing();
			OKButton lOK = new OKButton();
			quavono.CancelButton lCancel = new quavono.CancelButton();
			lRing.Add(lOK);
			lRing.Add(lCancel);

			lRing.Default = lCancel;

			Assert.True(lCancel.Default && !lOK.Default);
		}
	}
}
