/*
 * Checks that a list box shows and sorts its rows by the formatter and comparer registered for the
 * model's data type. The model's GetDataType picks the type. Doubles use the built-in
 * registrations together with the model's format string, and Weight uses the registrations made in
 * the static constructor. Crate has no registration and falls back to its ToString text. One list
 * box is reused, with each model replacing the last.
 */
using System.Collections;
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class DataFormatterTests
	{
		// A program's own data type, with the formatter and comparer it registers for it.
		private class Weight
		{
			public double Kg;
			public Weight(double aKg) { Kg = aKg; }
		}

		private class WeightFormatter : DataFormatter
		{
			/// <summary>
			/// Ignores the format string; Weight(12) shows as "12 kg" because a double with no
			/// fraction prints without decimals.
			/// </summary>
			public override string Format(object aData, string aFormat) { return ((Weight)aData).Kg + " kg"; }
		}

		private class WeightComparer : DataComparer
		{
			/// <summary>
			/// Compares by the numeric Kg value, so 3 sorts before 12 and 100.
			/// </summary>
			public override int Compare(object aObject1, object aObject2) { return ((Weight)aObject1).Kg.CompareTo(((Weight)aObject2).Kg); }
		}

		// Registered for nothing: shown and sorted by its text.
		private class Crate
		{
			private int _Number;
			public Crate(int aNumber) { _Number = aNumber; }
			/// <summary>
			/// This is the only text the default formatter and comparer have for a crate, so crates
			/// sort as text: "crate 100" before "crate 12" before "crate 3", the reverse of their
			/// numbers.
			/// </summary>
			public override string ToString() { return "crate " + _Number; }
		}

		private class DoubleModel : StandardListBoxModel
		{
			public DoubleModel(IList aList) : base(aList) { }
			public override System.Type GetDataType() { return typeof(double); }
		}

		private class WeightModel : StandardListBoxModel
		{
			public WeightModel(IList aList) : base(aList) { }
			public override System.Type GetDataType() { return typeof(Weight); }
		}

		private class CrateModel : StandardListBoxModel
		{
			public CrateModel(IList aList) : base(aList) { }
			public override System.Type GetDataType() { return typeof(Crate); }
		}

		static DataFormatterTests()
		{
			DataFormatterRegistry.Register(typeof(Weight), typeof(WeightFormatter));
			DataComparerRegistry.Register(typeof(Weight), typeof(WeightComparer));
		}

		/// <summary>
		/// Sets the model first, then ascending sort, and returns the shown row texts joined by the
		/// separator.
		/// </summary>
		private static string Sorted(ListBox aListBox, ListBoxModel aModel)
		{
			aListBox.Model = aModel;
			aListBox.SortOrder = SortOrder.Ascending;
			return TestForms.RowTexts(aListBox, ", ");
		}

		[Fact]
		public void ListBoxRowsAreFormattedAndSortedByTheirTypesRegistrationOrByText()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				ListBox lListBox = new ListBox();
				lListBox.Bounds.Size = new Size(150, 120);
				lListBox.Parent = lLayout.WorkspaceCell;
				TestForms.Show(lForm);

				// Built-in registrations, with the model's format string.
				DoubleModel lDoubles = new DoubleModel(new ArrayList(new double[] { 2.5, 10, 1.25 }));
				lDoubles.Format = "0.00";
				// The values are sorted as numbers, then formatted with 0.00: 1.25 stays 1.25, 2.5
				// becomes 2.50 and 10 becomes 10.00.
				Assert.Equal("1.25, 2.50, 10.00", Sorted(lListBox, lDoubles));
				// The program's registration for its own type.
				Assert.Equal("3 kg, 12 kg, 100 kg", Sorted(lListBox, new WeightModel(new ArrayList(new Weight[] { new Weight(12), new Weight(3), new Weight(100) }))));
				// No registration: the default formatter and comparer go by ToString.
				Assert.Equal("crate 100, crate 12, crate 3", Sorted(lListBox, new CrateModel(new ArrayList(new Crate[] { new Crate(12), new Crate(3), new Crate(100) }))));
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
