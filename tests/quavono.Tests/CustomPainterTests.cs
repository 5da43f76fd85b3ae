/*
 * Registers a painter for a test control type and registers a paint planner, then checks them on a
 * shown form. The registered painter draws each swatch, an instance painter overrides it, and null
 * brings back the type's painter. Repaints triggered inside a planner batch are held until the
 * batch's plan runs. Colours are read from the form's offscreen buffer, and one static counter
 * records the paints of all swatches.
 */
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class CustomPainterTests
	{
		// A program's own control type and the painter it registers for it.
		private class Swatch : Control
		{
			public Color Fill;
		}

		private class SwatchPainter : Painter
		{
			/// <summary>
			/// Counts every Paint call across all instances; it is static, so the test resets it
			/// before the batch.
			/// </summary>
			public static int Paints;

			public override void Prepare(Graphics aGraphics, Control aControl) { }
			public override void Cleanup(Graphics aGraphics, Control aControl) { }

			public override void Paint(Graphics aGraphics, Control aControl)
			{
				Paints++;
				// The cast holds because this painter is registered only for Swatch.
				using (Brush lBrush = new SolidBrush(((Swatch)aControl).Fill))
					aGraphics.FillRectangle(lBrush, aControl.Bounds.AsZeroBasisRectangle);
			}
		}

		// A program's own planner: the controls updated between Start and End paint once, when the
		// batch ends, through its plan.
		private class BatchPaintPlan : PaintPlan
		{
			private Control _Control;

			public BatchPaintPlan(PaintDeck aPaintDeck, Control aControl) : base(aPaintDeck)
			{
				_Control = aControl;
				SetPriority(PaintPriority.BPlan);
			}

			/// <summary>
			/// Running the plan refreshes the control handed to Start; the test passes the box, so
			/// both swatches inside it paint in this one refresh.
			/// </summary>
			public override void Execute() { PaintDeck.ControlBlaster.RefreshControl(_Control, Rectangle.Empty); }
		}

		private class BatchPaintPlanner : PaintPlanner
		{
			public BatchPaintPlanner(PaintDeck aPaintDeck, IMainPaintPlanner aIMainPaintPlanner) : base(aPaintDeck, aIMainPaintPlanner) { }

			/// <summary>
			/// Start creates the plan through the main planner and End executes it; in between, the
			/// test expects the swatches' own updates to be held back.
			/// </summary>
			public void Start(Control aControl) { IMainPaintPlanner.CreatePlan(typeof(BatchPaintPlan), PaintDeck, aControl); }

			public void End() { IMainPaintPlanner.ExecutePlan(typeof(BatchPaintPlan)); }
		}

		/// <summary>
		/// Runs before the test body, so both registrations are in place when the form is made and
		/// its planner can be looked up by type.
		/// </summary>
		static CustomPainterTests()
		{
			PainterRegistry.Register(typeof(Swatch), typeof(SwatchPainter));
			PaintPlannerRegistry.Register(typeof(BatchPaintPlanner));
		}

		private static Swatch Add(Container aBox, int aLeft, Color aFill)
		{
			Swatch lSwatch = new Swatch();
			lSwatch.Fill = aFill;
			lSwatch.Bounds.AsRectangle = new Rectangle(aLeft, 10, 30, 30);
			lSwatch.Parent = aBox;
			return lSwatch;
		}

		/// <summary>
		/// Samples the point 15,15 inside the control, the centre of a 30 by 30 swatch, in the
		/// form's offscreen buffer.
		/// </summary>
		private static int Pixel(Control aControl)
		{
			Point lOrigin = aControl.CalculatedBounds.Form.Location;
			return aControl.PaintDeck.Offscreen.GetPixel(lOrigin.X + 15, lOrigin.Y + 15).ToArgb();
		}

		[Fact]
		public void RegisteredPainterPaintsItsTypeNullPainterRestoresItAndAPlannerBatchesRepaints()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				Container lBox = new Container();
				lBox.Bounds.AsRectangle = new Rectangle(10, 10, 120, 50);
				lBox.Parent = lLayout.WorkspaceCell;
				Swatch lFirst = Add(lBox, 10, Color.Teal);
				Swatch lSecond = Add(lBox, 60, Color.Olive);
				TestForms.Show(lForm);
				Assert.Equal(Color.Teal.ToArgb(), Pixel(lFirst));
				Assert.Equal(Color.Olive.ToArgb(), Pixel(lSecond));

				// An instance painter takes over; null gives back the one registered for the type.
				lFirst.Painter = new NullPainter();
				// Both sampled points fall inside the first swatch's area: 15,15 of the box and
				// 25,25 in box terms for the swatch. Equal colours show that the swatch now paints
				// nothing of its own.
				Assert.Equal(Pixel(lBox), Pixel(lFirst));
				lFirst.Painter = null;
				Assert.IsType<SwatchPainter>(lFirst.Painter);
				Assert.Equal(Color.Teal.ToArgb(), Pixel(lFirst));

				// Inside the batch each swatch's own update waits; the batch paints both once.
				BatchPaintPlanner lPlanner = (BatchPaintPlanner)lForm.PaintDeck.MainPaintPlanner.PaintPlanners[typeof(BatchPaintPlanner)];
				SwatchPainter.Paints = 0;
				lPlanner.Start(lBox);
				foreach (Swatch lSwatch in new Swatch[] { lFirst, lSecond })
				{
					// Each change is wrapped in BeginUpdate and EndUpdate, yet the count stays 0
					// and the old teal stays on screen while the batch is open.
					lSwatch.BeginUpdate();
					lSwatch.Fill = Color.Maroon;
					lSwatch.EndUpdate();
				}
				Assert.Equal(0, SwatchPainter.Paints);
				Assert.Equal(Color.Teal.ToArgb(), Pixel(lFirst));
				lPlanner.End();
				// Two paints, one per swatch, from the single refresh of the box when the plan
				// runs.
				Assert.Equal(2, SwatchPainter.Paints);
				Assert.Equal(Color.Maroon.ToArgb(), Pixel(lFirst));
				Assert.Equal(Color.Maroon.ToArgb(), Pixel(lSecond));
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
