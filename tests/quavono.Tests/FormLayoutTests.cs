using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class FormLayoutTests
	{
		[Fact]
		public void ShownApplicationFormPutsMenubarInItsCellAndLayoutFillsClientArea()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				lForm.Bounds.Size = new Size(800, 600);
				Finial lLayout = GridBagLayouts.Finial;
				lForm.ControlOverlay = lLayout;
				MenuModel lMenuModel = new MenuModel();
				lMenuModel.Menus.Add(new Menu("&File"));
				lForm.MenuModel = lMenuModel;
				lForm.Show();
				System.Windows.Forms.Application.DoEvents();

				Assert.Same(lLayout.MenubarCell, lForm.Menubar.Parent);
				Rectangle lUnion = Rectangle.Empty;
				foreach (Cell lCell in lLayout.Cells)
					lUnion = lUnion.IsEmpty ? lCell.Bounds.AsRectangle : Rectangle.Union(lUnion, lCell.Bounds.AsRectangle);
				Assert.Equal(new Rectangle(Point.Empty, lForm.WindowsForm.ClientSize), lUnion);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
