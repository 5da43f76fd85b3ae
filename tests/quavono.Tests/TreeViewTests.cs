using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class TreeViewTests
	{
		[Fact]
		public void NodesWithTheirDefaultColoursPaintTheirText()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				TreeView lTreeView = new TreeView();
				lTreeView.Bounds.Size = new Size(200, 150);
				lTreeView.Parent = lLayout.WorkspaceCell;
				lTreeView.AddNode(null, "Fruits");
				lTreeView.AddNode("Fruits", "Apple");
				lTreeView.AddNode("Fruits", "Pear");
				lTreeView.AddNode(null, "Vegetables");
				lTreeView.AddNode("Vegetables", "Carrot");
				lTreeView.Initialize();
				TestForms.Show(lForm);

				// Counts the node's pixels in the fill colour and the dark ones of its anti-aliased text;
				// text that does not fit the node wraps to a second line, whose ink shows in the node's
				// last quarter.
				TreeViewNode lNode = lTreeView.Find("Carrot");
				Rectangle lArea = lNode.CalculatedBounds.Form.AsRectangle;
				Bitmap lScreen = lNode.PaintDeck.Offscreen;
				int lText = 0, lFill = 0, lBelow = 0;
				for (int x = lArea.Left; x < lArea.Right; x++)
					for (int y = lArea.Top; y < lArea.Bottom; y++)
					{
						Color lPixel = lScreen.GetPixel(x, y);
						if (lPixel.GetBrightness() < 0.25f) lText++;
						if (lPixel.GetBrightness() < 0.25f && y >= lArea.Top + lArea.Height * 3 / 4) lBelow++;
						if (lPixel.ToArgb() == SystemColors.Window.ToArgb()) lFill++;
					}
				Assert.True(lText > 10, "text pixels: " + lText);
				Assert.Equal(0, lBelow);
				Assert.True(lFill > lArea.Width * lArea.Height / 2, "fill pixels: " + lFill);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
