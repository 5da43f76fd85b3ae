using System.Collections.Generic;
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class ContainerPlacementTests
	{
		private static ApplicationForm Show(out Ancone aLayout)
		{
			ApplicationForm lForm = new ApplicationForm();
			aLayout = TestForms.Layout(lForm);
			return lForm;
		}

		private static TextButton Button(Control aParent, int aLeft, int aTop, List<TextButton> aClicked)
		{
			TextButton lButton = new TextButton("B");
			lButton.Bounds.AsRectangle = new Rectangle(aLeft, aTop, 80, 24);
			lButton.Parent = aParent;
			lButton.Click += delegate(TextButton aButton) { aClicked.Add(aButton); };
			return lButton;
		}

		// A click at a point worked out from the cell's place on the form and the offsets given to
		// each parent.
		private static void ClickAt(ApplicationForm aForm, Control aCell, int aX, int aY)
		{
			Point lPoint = aCell.CalculatedBounds.Form.Location;
			lPoint.Offset(aX, aY);
			aForm.Player.InstantPlay(new LeftMouseClickInstruction(lPoint));
		}

		[Fact]
		public void ChildrenOfContainerAndScrolledPanTakeClicksWhereTheyAreAnchoredAndShifted()
		{
			Ancone lLayout;
			ApplicationForm lForm = Show(out lLayout);
			try
			{
				List<TextButton> lClicked = new List<TextButton>();
				Container lContainer = new Container();
				lContainer.Bounds.AsRectangle = new Rectangle(20, 30, 200, 60);
				lContainer.Stretcher.Width = true;
				lContainer.Parent = lLayout.WorkspaceCell;
				TextButton lShifted = Button(lContainer, 110, 5, lClicked);
				lShifted.Shifter.Right = true;
				ScrollBox lScrollBox = new ScrollBox();
				lScrollBox.Bounds.AsRectangle = new Rectangle(20, 120, 200, 120);
				lScrollBox.Parent = lLayout.WorkspaceCell;
				TextButton lPanned = Button(lScrollBox.Pan, 10, 200, lClicked);
				TestForms.Show(lForm);
				lScrollBox.Initialize(new Size(400, 600), new Point(0, 150));

				ClickAt(lForm, lLayout.WorkspaceCell, 20 + 110 + 40, 30 + 5 + 12);
				// Scrolled by 150, the pan's child at 200 shows 50 below the box's top.
				ClickAt(lForm, lLayout.WorkspaceCell, 20 + 10 + 40, 120 + 50 + 12);
				Assert.Equal(new TextButton[] { lShifted, lPanned }, lClicked.ToArray());

				// Widening the window widens the workspace cell; the container stretches with it and
				// the right-anchored button moves by the same amount.
				int lWidth = lLayout.WorkspaceCell.Bounds.Width;
				lForm.Bounds.Size = new Size(740, 480);
				System.Windows.Forms.Application.DoEvents();
				int lDelta = lLayout.WorkspaceCell.Bounds.Width - lWidth;
				Assert.True(lDelta > 0);
				Assert.Equal(200 + lDelta, lContainer.Bounds.Width);
				Assert.Equal(110 + lDelta, lShifted.Bounds.Left);
				lClicked.Clear();
				ClickAt(lForm, lLayout.WorkspaceCell, 20 + 110 + lDelta + 40, 30 + 5 + 12);
				Assert.Equal(new TextButton[] { lShifted }, lClicked.ToArray());
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void BringToFrontAndSendToBackChangeWhichOverlappingButtonTakesTheClick()
		{
			Ancone lLayout;
			ApplicationForm lForm = Show(out lLayout);
			try
			{
				List<TextButton> lClicked = new List<TextButton>();
				// They overlap from x 50 to 90; the one added last is in front.
				TextButton lBack = Button(lLayout.WorkspaceCell, 10, 10, lClicked);
				TextButton lFront = Button(lLayout.WorkspaceCell, 50, 10, lClicked);
				TestForms.Show(lForm);

				lBack.Colors.Fill = Color.Red;
				FakeUser lUser = new FakeUser((FormAdapter)lForm.WindowsForm);
				string lPainted = string.Empty;
				for (int i = 0; i < 3; i++)
				{
					if (i == 1)
						lBack.BringToFront();
					if (i == 2)
						lBack.SendToBack();
					// Three rows into the overlap, above the text, with the mouse off both buttons.
					lUser.MouseMove(300, 300);
					Point lOverlap = lLayout.WorkspaceCell.CalculatedBounds.Form.Location;
					lPainted += lForm.PaintDeck.Offscreen.GetPixel(lOverlap.X + 70, lOverlap.Y + 13).ToArgb() == Color.Red.ToArgb() ? "back " : "front ";
					ClickAt(lForm, lLayout.WorkspaceCell, 70, 20);
				}

				Assert.Equal(new TextButton[] { lFront, lBack, lFront }, lClicked.ToArray());
				Assert.Equal("front back front ", lPainted);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
