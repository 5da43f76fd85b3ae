/*
 * Tests word wrapping. A label of fixed width grows tall enough for its wrapped lines.
 * TextWrapper.Wrap copes with trailing spaces wider than the given width. A text box's TextWrap,
 * set after it is shown, reaches the label its controller uses.
 */
using Xunit;

namespace quavono.Tests
{
	public class TextWrapTests
	{
		[Fact]
		public void AWrappedLabelSizedOnHeightIsTallEnoughForEveryLine()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				Label lLabel = new Label();
				// Width is fixed at 90 while the height stays auto-sized, so wrapped lines make
				// the label taller.
				lLabel.AutoSize.Width = false;
				lLabel.Bounds.Width = 90;
				lLabel.TextWrap = TextWrap.Word;
				lLabel.Text = "one two three four five six seven";
				lLabel.Parent = lLayout.WorkspaceCell;
				TestForms.Show(lForm);
				// Three lines, each a line spacing (Font.Height) below the last.
				Assert.True(lLabel.Bounds.Height >= 3 * lLabel.Font.Height, "height " + lLabel.Bounds.Height);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void TrailingSpacesThatOverflowTheWidthWrapWithoutFailing()
		{
			Texter lTexter = new Texter();
			lTexter.TextWrap = TextWrap.Word;
			// "ab" followed by 100 spaces is far wider than 60 pixels; Wrap must return two lines
			// and not throw.
			lTexter.Text = "ab" + new string(' ', 100);
			TextModel lModel = TextWrapper.Wrap(lTexter, new System.Drawing.Size(60, 1000), 0);
			Assert.Equal(2, lModel.Lines.Count);
		}

		[Fact]
		public void ATextBoxPaintsItsTextAtRestWithTheWrapItIsGiven()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				TextBox lTextBox = new TextBox();
				lTextBox.Parent = TestForms.Layout(lForm).WorkspaceCell;
				TestForms.Show(lForm);
				// Set after Show, so the check is that a later change still reaches the
				// controller's label.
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
