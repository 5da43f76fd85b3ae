using System.Collections;
using System.Drawing;

namespace quavono.Tests
{
	// Setup that many tests repeat: a 640x480 form with an Ancone layout, shown and painted.
	internal static class TestForms
	{
		// Sizes the form and puts an Ancone layout on it; the form is made first, as in a program.
		public static Ancone Layout(ApplicationForm aForm)
		{
			aForm.Bounds.Size = new Size(640, 480);
			Ancone lLayout = GridBagLayouts.Ancone;
			aForm.ControlOverlay = lLayout;
			return lLayout;
		}

		// Shows the form and lets it lay out and paint.
		public static void Show(ApplicationForm aForm)
		{
			aForm.Show();
			System.Windows.Forms.Application.DoEvents();
		}

		// The list box's row texts as they stand on the pan, top to bottom.
		public static string RowTexts(ListBox aListBox, string aSeparator)
		{
			SortedList lByTop = new SortedList();
			foreach (ListBoxRow lRow in aListBox.Controller.Rows)
				lByTop.Add(lRow.Bounds.Top, lRow.Text);
			return string.Join(aSeparator, new ArrayList(lByTop.Values).ToArray());
		}

		// A list view model whose rows are arrays of their values.
		public class ArrayRowsModel : ListViewModel
		{
			protected ArrayList _Rows = new ArrayList();

			public override IList GetRows() { return _Rows; }
			public override IList GetRowValues(object aRow) { return (IList)aRow; }
		}
	}
}
