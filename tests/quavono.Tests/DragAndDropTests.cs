/*
 * Drives drag and drop on a shown ApplicationForm: a fake mouse drags a label across two drop
 * zones while the label's Dragger cycle steers the overlay's DragOverlayController, and a second
 * test checks which face a DragDroid shows when a face set before the drag is cleared. LoggingSite
 * records each call a site receives, so the whole sequence is compared as one string.
 */
using System.Drawing;
using Xunit;

namespace quavono.Tests
{
	public class DragAndDropTests
	{
		// The face is a drag image laid over the dragged label; it notes where it landed.
		private class LabelDroid : DragDroid
		{
			public DropSite LandedOn;

			public LabelDroid(Label aLabel)
			{
				// The face starts at the label's form bounds, so the drag image covers the label.
				Face.Bounds.AsRectangle = aLabel.CalculatedBounds.Form.AsRectangle;
			}

			protected override void InternalLand(DropSite aDropSite) { LandedOn = aDropSite; }
		}

		// A site that takes droids or not, and notes every call the drag makes on it.
		private class LoggingSite : DropSite
		{
			private bool _Accepts;
			public string Log = "";

			public LoggingSite(Control aLandingZone, bool aAccepts) : base(aLandingZone) { _Accepts = aAccepts; }

			public override bool SupportsDroid(DragDroid aDroid) { return _Accepts; }
			public override void Start() { Log += "start "; }
			public override void FirstHover(DragDroid aDragDroid) { Log += "first "; }
			public override void Land(DragDroid aDragDroid) { Log += "land "; }
			public override void Leave(DragDroid aDragDroid) { Log += "leave "; }
			public override void End() { Log += "end"; }
		}

		/// <summary>
		/// Each zone is 60 by 60 at top 20, placed in the given cell; lefts of 90 and 180 put both
		/// zones right of the label, which spans 10 to 70.
		/// </summary>
		private static Container Zone(Cell aCell, int aLeft)
		{
			Container lZone = new Container();
			lZone.Bounds.AsRectangle = new Rectangle(aLeft, 20, 60, 60);
			lZone.Parent = aCell;
			return lZone;
		}

		[Fact]
		public void DroidDroppedOnAnAcceptingSiteLandsAndARefusingSiteIsNeverAsked()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				Label lLabel = new Label();
				lLabel.Text = "apple";
				lLabel.Bounds.AsRectangle = new Rectangle(10, 40, 60, 20);
				lLabel.Parent = lLayout.WorkspaceCell;
				LoggingSite lRefusing = new LoggingSite(Zone(lLayout.WorkspaceCell, 90), false);
				LoggingSite lAccepting = new LoggingSite(Zone(lLayout.WorkspaceCell, 180), true);
				TestForms.Show(lForm);

				// The program steers the overlay's pilot from the label's dragger.
				DragOverlayController lPilot = lForm.DragOverlay.Controller;
				lPilot.DropSites.Add(lRefusing);
				lPilot.DropSites.Add(lAccepting);
				LabelDroid lDroid = null;
				Dragger lDragger = ((IDragger)lLabel).Dragger;
				lDragger.Enabled = true;
				// A new droid is made on each Start, so its face copies the label's bounds as the
				// drag begins.
				lDragger.Cycle.Start += delegate { lDroid = new LabelDroid(lLabel); lPilot.Start(lDroid); };
				lDragger.Cycle.Drag += delegate(Point aDelta) { lPilot.Drag(aDelta); };
				lDragger.Cycle.End += delegate { lPilot.End(); };

				// Over the refusing zone on the way, then released on the accepting one.
				FakeUser lUser = new FakeUser((FormAdapter)lForm.WindowsForm);
				Point lPoint = lLabel.CalculatedBounds.Form.Location;
				lPoint.Offset(5, 5);
				lUser.LeftMouseDown(lPoint);
				// Both zones share the label's parent, so starting at cell x 15 the two moves
				// reach 105, inside the refusing zone (90 to 150), then 195, inside the accepting
				// one (180 to 240); y 45 lies within both zones' 20 to 80.
				lPoint.Offset(90, 0);
				lUser.MouseMove(lPoint);
				Assert.Same(lForm.DragOverlay, lDroid.Face.Parent);
				lPoint.Offset(90, 0);
				lUser.MouseMove(lPoint);
				lUser.LeftMouseUp(lPoint);

				Assert.Same(lAccepting, lDroid.LandedOn);
				Assert.Equal("start first land end", lAccepting.Log);
				// An empty log means the refusing site was never started, hovered or left, not
				// only never landed on.
				Assert.Equal("", lRefusing.Log);
				Assert.Null(lDroid.Face.Parent);
			}
			finally
			{
				// Closing in finally also runs when an assertion fails.
				lForm.WindowsForm.Close();
			}
		}

		[Fact]
		public void ClearingAFaceSetBeforeTheDragPutsTheEarlierFaceOnTheOverlay()
		{
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				TestForms.Layout(lForm);
				TestForms.Show(lForm);
				DragDroid lDroid = new DragDroid();
				// The face the droid starts with, kept to check that ClearFace returns to it.
				Container lFirst = lDroid.Face;
				Container lSecond = new Container();
				lDroid.SetFace(lSecond);
				lForm.DragOverlay.Controller.Start(lDroid);
				Assert.Same(lForm.DragOverlay, lSecond.Parent);

				// ClearFace during the drag must swap the overlay's child back: the earlier face
				// attached, the replaced one detached.
				lDroid.ClearFace();
				Assert.Same(lFirst, lDroid.Face);
				Assert.Same(lForm.DragOverlay, lFirst.Parent);
				Assert.Null(lSecond.Parent);
			}
			finally
			{
				lForm.WindowsForm.Close();
			}
		}
	}
}
