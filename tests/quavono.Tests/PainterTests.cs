using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class PainterTests
	{
		// Shows an Ancone layout (left divider guided by an up-down divider) on a form, with a checked
		// check box and a scroll box whose content needs both bars.
		private static ApplicationForm ShowForm(out Ancone aLayout, out CheckBox aCheckBox, out ScrollBox aScrollBox)
		{
			ApplicationForm lForm = new ApplicationForm();
			aLayout = TestForms.Layout(lForm);
			aCheckBox = new CheckBox();
			aCheckBox.Text = "Check";
			aCheckBox.Checked = true;
			aCheckBox.Bounds.Location = new Point(10, 10);
			aCheckBox.Parent = aLayout.WorkspaceCell;
			aScrollBox = new ScrollBox();
			aScrollBox.Bounds.AsRectangle = new Rectangle(10, 60, 200, 120);
			aScrollBox.Initialize(new Size(600, 400));
			aScrollBox.Parent = aLayout.WorkspaceCell;
			TestForms.Show(lForm);
			return lForm;
		}

		// Reads what the control system painted, at a point given in the control's own coordinates.
		private static Color Pixel(Control aControl, int aX, int aY)
		{
			Point lOrigin = aControl.CalculatedBounds.Form.Location;
			return aControl.PaintDeck.Offscreen.GetPixel(lOrigin.X + aX, lOrigin.Y + aY);
		}

		[Fact]
		public void ShownFormPaintsCheckmarkAndGuidedDividerArrow()
		{
			Ancone lLayout; CheckBox lCheckBox; ScrollBox lScrollBox;
			ApplicationForm lForm = ShowForm(out lLayout, out lCheckBox, out lScrollBox);
			// A 13 pixel box: the middle row of the tick runs (3,6)-(5,8)-(9,4).
			Point lBox = lCheckBox.CheckBoxBounds.Location;
			Assert.Equal(lCheckBox.Colors.Checkmark.ToArgb(), Pixel(lCheckBox, lBox.X + 5, lBox.Y + 8).ToArgb());
			Assert.Equal(lCheckBox.Colors.CheckBoxFill.ToArgb(), Pixel(lCheckBox, lBox.X + 9, lBox.Y + 9).ToArgb());
			// Open left divider: one left arrow (x 1 to 5) on the up-down divider's centre, in the
			// accent's gap beside the line on the right edge.
			LeftDivider lDivider = lLayout.LeftDivider;
			int lArrowY = lLayout.UpDownDivider.Bounds.Top + lLayout.UpDownDivider.Bounds.Height / 2 - lDivider.Bounds.Top;
			Assert.Equal(lDivider.Colors.Arrow.ToArgb(), Pixel(lDivider, 3, lArrowY).ToArgb());
			Assert.Equal(lDivider.Colors.Accent.ToArgb(), Pixel(lDivider, 3, lArrowY - 30).ToArgb());
			Assert.Equal(lDivider.Colors.Line.ToArgb(), Pixel(lDivider, lDivider.Bounds.Width - 1, lArrowY - 30).ToArgb());

			// Collapsed: the line moves to the left edge and, with room, two more right arrows (x 2
			// to 6) sit one gap and one arrow above and below the first.
			lDivider.Collapse();
			System.Windows.Forms.Application.DoEvents();
			lArrowY = lDivider.ArrowGuide.ArrowY - ((lDivider.Bounds.Height - 12) / 4 + 4);
			Assert.Equal(lDivider.Colors.Line.ToArgb(), Pixel(lDivider, 0, lArrowY - 30).ToArgb());
			Assert.Equal(lDivider.Colors.Arrow.ToArgb(), Pixel(lDivider, 4, lArrowY).ToArgb());
			lForm.WindowsForm.Close();
		}

		[Fact]
		public void ScrollBoxPaintsStopsRunnerThumbAndDeadArea()
		{
			Ancone lLayout; CheckBox lCheckBox; ScrollBox lScrollBox;
			ApplicationForm lForm = ShowForm(out lLayout, out lCheckBox, out lScrollBox);
			// Normal style: 14 pixel arrow buttons, 3 pixel stops, a 13 pixel runner flush with the
			// outer edge and the thumb at the start of the runner.
			HorizontalScrollBar lBar = lScrollBox.HorizontalScrollBar;
			int lRight = lBar.Bounds.Width - 14;
			Assert.Equal(lBar.Colors.Stop.ToArgb(), Pixel(lBar, 15, 8).ToArgb());
			Assert.Equal(lBar.Colors.Stop.ToArgb(), Pixel(lBar, lRight - 1, 8).ToArgb());
			Assert.Equal(lBar.Colors.Runner.ToArgb(), Pixel(lBar, lRight - 4, 8).ToArgb());
			Assert.Equal(lBar.Colors.RunnerMargin.ToArgb(), Pixel(lBar, lRight - 4, 2).ToArgb());
			VerticalScrollBar lVertical = lScrollBox.VerticalScrollBar;
			int lBottom = lVertical.Bounds.Height - 14;
			Assert.Equal(lVertical.Colors.Stop.ToArgb(), Pixel(lVertical, 8, lBottom - 1).ToArgb());
			Assert.Equal(lVertical.Colors.Runner.ToArgb(), Pixel(lVertical, 8, lBottom - 4).ToArgb());
			Assert.Equal(lVertical.Colors.RunnerMargin.ToArgb(), Pixel(lVertical, 2, lBottom - 4).ToArgb());
			// Thumb: bumpers close its ends and the accent runs along its top edge.
			HorizontalScrollThumb lThumb = lBar.Thumb;
			Assert.Equal(lThumb.Colors.Bumper.ToArgb(), Pixel(lThumb, 1, 7).ToArgb());
			Assert.Equal(lThumb.Colors.Accent.ToArgb(), Pixel(lThumb, 5, 0).ToArgb());
			// Dead corner between the bars, with its accent along the top and left edges.
			Point lCorner = new Point(lVertical.Bounds.Left, lBar.Bounds.Top);
			Assert.Equal(lScrollBox.Colors.DeadAreaAccent.ToArgb(), Pixel(lScrollBox, lCorner.X + 8, lCorner.Y).ToArgb());
			Assert.Equal(lScrollBox.Colors.DeadArea.ToArgb(), Pixel(lScrollBox, lCorner.X + 8, lCorner.Y + 8).ToArgb());
			lForm.WindowsForm.Close();
		}

		[Fact]
		public void TextAlignerPlacesOneLineByAlignmentAndWrapsUpToTheLineLimit()
		{
			Texter lTexter = new Texter();
			lTexter.Text = "Hi";
			lTexter.Margins.Left = 2; lTexter.Margins.Top = 2; lTexter.Margins.Right = 2; lTexter.Margins.Bottom = 2;
			Size lText = TextRuler.Measure("Hi", lTexter.Font).Size;
			// A fixed 104x54 control leaves 100x50 inside its margins.
			Size lControl = new Size(104, 54);
			lTexter.TextAlignment = StandardTextAlignments.LeftTop;
			Assert.Equal(Point.Empty, new TextAligner(lTexter, lControl).TextMetric.Location);
			lTexter.TextAlignment = StandardTextAlignments.CenterCenter;
			Assert.Equal(new Point((100 - lText.Width) / 2, (50 - lText.Height) / 2), new TextAligner(lTexter, lControl).TextMetric.Location);
			lTexter.TextAlignment = StandardTextAlignments.RightBottom;
			Assert.Equal(new Point(100 - lText.Width, 50 - lText.Height), new TextAligner(lTexter, lControl).TextMetric.Location);

			// A line wider than the control is wrapped into a model instead, cut at the line limit.
			lTexter.TextAlignment = StandardTextAlignments.LeftTop;
			lTexter.Text = "one two three four five six seven eight nine ten";
			TextAligner lWrapped = new TextAligner(lTexter, new Size(60, 200));
			Assert.Null(lWrapped.TextMetric);
			Assert.True(lWrapped.TextModel.Lines.Count > 2);
			Assert.Equal(2, new TextAligner(lTexter, new Size(60, 200), 2).TextModel.Lines.Count);

			// An automatic height is never less than one line, even with no text, plus the margins.
			lTexter.Text = string.Empty;
			lTexter.AutoSize.On();
			Assert.Equal(TextRuler.MeasureHeight(lTexter.Font) + 4, new TextAligner(lTexter, lControl).TextSizeWithMargins.Height);
		}
	}
}
