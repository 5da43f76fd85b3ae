/*
 * Implements a vertical divider whose left edge moves along the X axis. A collapse uses sign -1
 * and moves the divider left over the face strands on the Left dimension, and an expand moves it
 * back right. The face strands must be PositiveFaceCellStrand, because the collapse and expand
 * hooks cast every face strand to that type.
 */
using System.Drawing;

namespace quavono
{
	public class LeftDivider : Divider, IGetDividerOrientation, IDividerPosition
	{
		public LeftDivider(string aName, CellSide aCellSide) : base(aName, aCellSide)
		{
			DragCursor = Cursor.VSplit;
			ExpandCursor = Cursor.RightArrow;
			CollapseCursor = Cursor.LeftArrow;

			CollapseSign = -1;
			ExpandSign = 1;

			FaceDimension = AtomDimension.Left;
			BackDimension = AtomDimension.Right;

			FaceCellStrandType = typeof(PositiveFaceCellStrand);
			BackCellStrandType = typeof(NegativeBackCellStrand);

			SetHeightHardness(HeightHardness.Soft);
			SetWidthHardness(WidthHardness.Hard);
		}

		public override void InitializeSize()
		{
			Bounds.Width = Style.Thickness;
		}

		//
		// Overrides
		//

		protected override int GetSize()
		{
			return Bounds.Width;
		}

		protected override Rectangle CalculateHotZone()
		{
			int arrowy = ArrowGuide.ArrowY;
			// The hot zone is a 30-pixel-tall band centred ArrowY pixels below the top edge,
			// covering the divider's full width.
			return new Rectangle(Bounds.Left, Bounds.Top + arrowy - 15, Bounds.Width, 30);
		}

		protected override IntegerRange GetRange()
		{
			return new IntegerRange(Bounds.Top, Bounds.Bottom);
		}

		protected override int ConstrainDelta(int aDelta)
		{
			// Leftward moves are limited by the face size and rightward moves by the back size.
			// For example, with a face of 120, -150 becomes -120, and with a back of 80, 100
			// becomes 80.
			if (aDelta < 0 && aDelta + OriginalFaceSize < 0)
			{
				return -OriginalFaceSize;
			}
			else if (aDelta > 0 && aDelta > OriginalBackSize)
			{
				return OriginalBackSize;
			}

			return aDelta;
		}

		protected override int GetDragDelta(Point aDragDelta)
		{
			return aDragDelta.X;
		}

		protected override void ApplyDelta(int aDelta)
		{
			Bounds.Left = OriginalBounds.Left + aDelta;
		}

		protected override void OnCollapsed()
		{
			foreach (PositiveFaceCellStrand strand in FaceStrands)
			{
				strand.Collapse();
			}
		}

		protected override void OnBeforeExpanded()
		{
			foreach (PositiveFaceCellStrand strand in FaceStrands)
			{
				strand.BeforeExpand();
			}
		}

		protected override void OnAfterExpanded()
		{
			foreach (PositiveFaceCellStrand strand in FaceStrands)
			{
				strand.AfterExpand();
			}
		}

		//
		// IGetDividerOrientation implementation
		//

		DividerOrientation IGetDividerOrientation.DividerOrientation
		{
			get
			{
				return DividerOrientation.Vertical;
			}
		}

		//
		// IDividerPosition Implementation
		//

		int IDividerPosition.Position
		{
			get
			{
				return Bounds.Left;
			}
			set
			{
				// Converts the absolute left coordinate into a delta from the current left. For
				// example, setting 90 while Left is 100 moves the divider 10 pixels left.
				ZapDrag(value - Bounds.Left);
			}
		}
	}
}
