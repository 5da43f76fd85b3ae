using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class FormLayoutTests
	{
		[Fact]
		public void ShownApplicationFormLayoutCellsFillClientArea()
		{
			ApplicationForm lForm = new ApplicationForm();
			lForm.Bounds.Size = new Size(640, 480);
			Ancone lLayout = GridBagLayouts.Ancone;
			lForm.ControlOverlay = lLayout;
			lForm.Show();
			System.Windows.Forms.Application.DoEvents();

			Size lClient = lForm.WindowsForm.ClientSize;
			Rectangle lUnion = Rectangle.Empty;
			foreach (Cell lCell in lLayout.Cells)
				lUnion = lUnion.IsEmpty ? lCell.Bounds.AsRectangle : Rectangle.Union(lUnion, lCell.Bounds.AsRectangle);
			Assert.Equal(new Rectangle(Point.Empty, lClient), lUnion);
			lForm.WindowsForm.Close();
		}
	}
}
