/*
 * Sets up the two-way divider as a vertical bar that moves along X. Side A is the left dimension
 * with CollapsedLeft, side B the right with CollapsedRight, and a SqueezeAtom on the left
 * dimension is the drag location that the base class squeezes along with the strands. The base
 * class drives drags, clicks and collapsing; this class supplies the X drag component, left-edge
 * movement, hot zones around the arrow and the top-to-bottom range used to build strands.
 */
using System.Drawing;

namespace quavono
{
	public class LeftRightDivider : TwoWayDivider, IGetDividerOrientation, IDividerPosition
	{
		public LeftRightDivider (string aName)
			: base (aName)
		{
			DragCursor = Cursor.VSplit;
			CollapseCursorA = Cursor.LeftArrow;
			CollapseCursorB = Cursor.RightArrow;
			ExpandCursorA = Cursor.RightArrow;
			ExpandCursorB = Cursor.LeftArrow;

			SetHeightHardness (HeightHardness.Hard);
			SetWidthHardness (WidthHardness.Hard);

			DimensionA = AtomDimension.Left;
			CollapsedStateA = TwoWayDividerState.CollapsedLeft;

			DimensionB = AtomDimension.Right;
			CollapsedStateB = TwoWayDividerState.CollapsedRight;

			DragLocation = new SqueezeAtom (AtomDimension.Left, this);
		}


		public override void InitializeSize ()
		{
			Bounds.Width = Style.TwoWayThickness;
		}


		#region Inheritable properties
		protected Cursor CollapseLeftCursor
		{
			get { return CollapseCursorA; }
			set { CollapseCursorA = value; }
		}


		protected Cursor CollapseRightCursor
		{
			get { return CollapseCursorB; }
			set { CollapseCursorB = value; }
		}


		protected Cursor SplitterCursor
		{
			get { return DragCursor; }
			set { DragCursor = value; }
		}


		protected Cursor ExpandRightCursor
		{
			get { return ExpandCursorA; }
			set { ExpandCursorA = value; }
		}


		protected Cursor ExpandLeftCursor
		{
			get { return ExpandCursorB; }
			set { ExpandCursorB = value; }
		}

		#endregion Inheritable properties


		#region Abstract methods implementation
		protected override void ApplyDelta (int aDelta)
		{
			// Moves the current left edge rather than an origin, so calls add up: Left 200
			// followed by deltas -50 and +20 ends at 170.
			Bounds.Left += aDelta;
		}


		protected override void CalculateHotZones ()
		{
			int arrowY = ArrowGuide.ArrowY;
			
			// Each collapse zone is 30 pixels tall, A just above the arrow and B just below it,
			// and each drag zone runs from the bounds edge through its collapse zone. With Top
			// 100, arrowY 50 and height 300: A is 120-150, B is 150-180, drag A is 100-150 and
			// drag B is 150-400.
			this.CollapseZoneA = new Rectangle (Bounds.Left, Bounds.Top + arrowY - 30, Bounds.Width, 30);
			this.CollapseZoneB = new Rectangle (Bounds.Left, Bounds.Top + arrowY, Bounds.Width, 30);
			this.DragZoneA = new Rectangle (Bounds.Left, Bounds.Top, Bounds.Width, CollapseZoneA.Bottom - Bounds.Top);
			this.DragZoneB = new Rectangle (Bounds.Left, CollapseZoneB.Top, Bounds.Width, Bounds.Bottom - CollapseZoneB.Top);
		}


		protected override int GetDragDelta (Point aDragDelta)
		{
			return aDragDelta.X;
		}


		protected override IntegerRange GetRange ()
		{
			return new IntegerRange (Bounds.Top, Bounds.Bottom);
		}
		#endregion Abstract methods implementation


		public void CollapseLeft ()
		{
			CollapseA ();
		}


		public void CollapseRight ()
		{
			CollapseB ();
		}


		#region Interface properties
		#region IGetDividerOrientation Members
		DividerOrientation IGetDividerOrientation.DividerOrientation
		{
			get { return DividerOrientation.Vertical; }
		}
		#endregion IGetDividerOrientation Members


		#region IDividerPosition Members
		int IDividerPosition.Position
		{
			get { return Bounds.Left; }
			// With Left at 200, setting 250 zaps a delta of 50, which ConstrainDelta caps at side
			// B's recorded size.
			set { ZapDrag (value - Bounds.Left); }
		}
		#endregion IDividerPosition Members
		#endregion Interface properties
	}
}
