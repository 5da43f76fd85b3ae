using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class TextWrapTests
	{
		private static Ancone Show(ApplicationForm aForm)
		{
			aForm.Bounds.Size = new Size(640, 480);
			Ancone lLayout = GridBagLayouts.Ancone;
			aForm.ControlOverlay = lLayout;
			return lLayout;
		}

		[Fact]
		public void AWrappedLabelSizedOnHeightIsTallEnoughForEveryLine()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = Show(lForm);
				Label lLabel = new Label();
				lLabel.AutoSize.Width = false;
				lLabel.Bounds.Width = 90;
				lLabel.TextWrap = TextWrap.Word;
				lLabel.Text = "one two three four five six seven";
				lLabel.Parent = lLayout.WorkspaceCell;
				lForm.Show();
				System.Windows.Forms.Application.DoEvents();
				// Three lines, each a line spacing (Font.Height) below the last.
				Assert.True(lLabel.Bounds.Height >= 3 * lLabel.Font.Height, "height " + lLabel.Bounds.Height);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void ATextBoxPaintsItsTextAtRestWithTheWrapItIsGiven()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				TextBox lTextBox = new TextBox();
				lTextBox.Parent = Show(lForm).WorkspaceCell;
				lForm.Show();
				System.Windows.Forms.Application.DoEvents();
				lTextBox.TextWrap = TextWrap.Word;
				Assert.Equal(TextWrap.Word, lTextBox.Controller.Label.TextWrap);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
