using System;
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class FormInputTests
	{
		private static void Show(ApplicationForm aForm, GridBag aLayout)
		{
			aForm.Bounds.Size = new Size(640, 480);
			aForm.ControlOverlay = aLayout;
			TestForms.Show(aForm);
		}

		private static void AssertCellsFillClientArea(ApplicationForm aForm, GridBag aLayout)
		{
			Rectangle lUnion = Rectangle.Empty;
			foreach (Cell lCell in aLayout.Cells)
				lUnion = lUnion.IsEmpty ? lCell.Bounds.AsRectangle : Rectangle.Union(lUnion, lCell.Bounds.AsRectangle);
			Assert.Equal(new Rectangle(Point.Empty, aForm.WindowsForm.ClientSize), lUnion);
			Assert.Equal(aForm.WindowsForm.ClientSize, aForm.ClientBounds.Size);
		}

		private static void Send(ApplicationForm aForm, int aMessage, int aWParam)
		{
			System.Windows.Forms.Message lMessage = System.Windows.Forms.Message.Create(aForm.WindowsForm.Handle, aMessage, (IntPtr)aWParam, IntPtr.Zero);
			aForm.WindowsForm.WindowTarget.OnMessage(ref lMessage);
		}

		[Fact]
		public void ResizedWindowLayoutCellsFillClientArea()
		{
			ApplicationForm lForm = new ApplicationForm();
			Ancone lLayout = GridBagLayouts.Ancone;
			Show(lForm, lLayout);

			// The window moved and resized at once (as by a maximize), then the form's own Bounds.
			lForm.WindowsForm.Bounds = new Rectangle(20, 10, 800, 600);
			System.Windows.Forms.Application.DoEvents();
			AssertCellsFillClientArea(lForm, lLayout);
			lForm.Bounds.Size = new Size(500, 400);
			System.Windows.Forms.Application.DoEvents();
			Assert.Equal(new Size(500, 400), lForm.WindowsForm.Size);
			AssertCellsFillClientArea(lForm, lLayout);
			lForm.WindowsForm.Close();
		}

		[Fact]
		public void FrameSizingClosesPopupAndDeactivationEndsIt()
		{
			ApplicationForm lForm = new ApplicationForm();
			Ancone lLayout = GridBagLayouts.Ancone;
			Show(lForm, lLayout);
			Send(lForm, 0x0006, 1); // WM_ACTIVATE, WA_ACTIVE (no window manager activates it here)
			Popup lPopup = new Popup();
			lForm.PopupOverlay.ShowPopup(lPopup);

			Send(lForm, 0x0231, 0); // WM_ENTERSIZEMOVE: a size loop on the frame
			Assert.False(lPopup.IsDisplayed);
			lForm.PopupOverlay.ShowPopup(lPopup);
			lForm.WindowsForm.Size = new Size(760, 560);
			System.Windows.Forms.Application.DoEvents();
			Send(lForm, 0x0006, 0); // WM_ACTIVATE, WA_INACTIVE

			Assert.False(lPopup.IsDisplayed);
			// Ending the loop ended the resize cycle: the resize borders sit on the client edges.
			Assert.Equal(lForm.WindowsForm.ClientSize.Width, lLayout.RightResizeBorder.Bounds.Left);
			AssertCellsFillClientArea(lForm, lLayout);
			lForm.WindowsForm.Close();
		}
	}
}
