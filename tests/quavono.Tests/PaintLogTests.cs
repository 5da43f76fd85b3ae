/*
 * Checks that switching on PaintLog and GarbageCollectorLog writes paint, popup show and hide, and
 * finalization lines to the console, and that switching them off writes nothing more. Console
 * output is redirected into a StringWriter only after the form is shown. The finally block resets
 * both static flags and restores the original writer.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace quavono.Tests
{
	public class PaintLogTests
	{
		/// <summary>
		/// The buttons are never referenced, so a forced collection followed by waiting for
		/// finalizers can log them as collected.
		/// </summary>
		private static void MakeAndDropButtons()
		{
			for (int i = 0; i < 10; i++)
				new TextButton("Dropped");
		}

		[Fact]
		public void SwitchedOnLogsWritePaintsPopupsAndCollectionsAndSwitchedOffWriteNothing()
		{
			TextWriter lOut = Console.Out;
			StringWriter lLog = new StringWriter();
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				TextButton lButton = new TextButton("Logged");
				lButton.Bounds.Size = new Size(80, 24);
				lButton.Parent = lLayout.WorkspaceCell;
				TestForms.Show(lForm);
				Console.SetOut(lLog);
				PaintLog.LogCalls = true;
				GarbageCollectorLog.LogCalls = true;

				lButton.Refresh();
				BasicPopup lPopup = new BasicPopup();
				lPopup.Bounds.Size = new Size(50, 50);
				lForm.PopupOverlay.ShowPopup(lPopup);
				lForm.PopupOverlay.HidePopup(lPopup);
				MakeAndDropButtons();
				GC.Collect();
				GC.WaitForPendingFinalizers();
				string lText = lLog.ToString();
				Assert.Contains("PaintControl(): Control TextButton", lText);
				Assert.Contains("  Paint(): TextButton", lText);
				Assert.Contains("PaintDeck.PopupPainter.Show(): Popup BasicPopup", lText);
				Assert.Contains("PaintDeck.PopupPainter.Hide(): Popup BasicPopup", lText);
				Assert.Contains("GarbageCollectorLog.Collected(): TextButton", lText);

				PaintLog.LogCalls = false;
				GarbageCollectorLog.LogCalls = false;
				// Anything logged after this point would lengthen the text, so an equal length
				// means nothing was written.
				int lLength = lLog.ToString().Length;
				lButton.Refresh();
				MakeAndDropButtons();
				GC.Collect();
				GC.WaitForPendingFinalizers();
				Assert.Equal(lLength, lLog.ToString().Length);
			}
			finally
			{
				PaintLog.LogCalls = false;
				GarbageCollectorLog.LogCalls = false;
				Console.SetOut(lOut);
				lForm.WindowsForm.Close();
			}
		}
	}
}
