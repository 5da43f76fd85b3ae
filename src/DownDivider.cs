/*
 * Implements a horizontal divider whose top edge moves along the Y axis. A collapse uses sign +1
 * and moves the divider down over the face strands on the Bottom dimension, and an expand moves it
 * back up. The face strands must be NegativeFaceCellStrand, because the collapse and expand hooks
 * cast every face strand to that type.
 */
using System.Drawing;

namespace quavono
{
	public class DownDivider : Divider, IGetDividerOrientation, IDividerPosition
	{
		public DownDivider(string aName, CellSide aCellSide) : base(aName, aCellSide)
		{
			DragCursor = Cursor.HSplit;
			ExpandCursor = Cursor.UpArrow;
			CollapseCursor = Cursor.DownArrow;

			CollapseSign = 1;
			ExpandSign = -1;

			FaceDimension = AtomDimension.Bottom;
			BackDimension = AtomDimension.Top;

			FaceCellStrandType = typeof(NegativeFaceCellStrand);
			BackCellStrandType = typeof(PositiveBackCellStrand);

			SetWidthHardness(WidthHardness.Soft);
			SetHeightHardness(HeightHardness.Hard);
		}

		public override void InitializeSize()
		{
			Bounds.Height = Style.Thickness;
		}

		//
		// Overrides
		//

		protected override int GetSize()
		{
			return Bounds.Height;
		}

		protected override Rectangle CalculateHotZone()
		{
			int arrowx = ArrowGuide.ArrowX;
			// The hot zone is a 30-pixel-wide band centred ArrowX pixels from the left edge,
			// covering the divider's full height.
			return new Rectangle(Bounds.Left + arrowx - 15, Bounds.Top, 30, Bounds.Height);
		}

		protected override IntegerRange GetRange()
		{
			return new IntegerRange(Bounds.Left, Bounds.Right);
		}

		protected override int ConstrainDelta(int aDelta)
		{
			// Upward moves are limited by the back size and downward moves by the face size. For
			// example, with a back of 80, -100 becomes -80, and with a face of 50, 70 becomes 50.
			if (aDelta < 0 && aDelta + OriginalBackSize < 0)
			{
				return -OriginalBackSize;
			}
			else if (aDelta > 0 && aDelta > OriginalFaceSize)
			{
				return OriginalFaceSize;
			}

			return aDelta;
		}

		protected override int GetDragDelta(Point aDragDelta)
		{
			return aDragDelta.Y;
		}

		protected override void ApplyDelta(int aDelta)
		{
			Bounds.Top = OriginalBounds.Top + aDelta;
		}

		protected override void OnCollapsed()
		{
			foreach (NegativeFaceCellStrand strand in FaceStrands)
			{
				strand.Collapse();
			}
		}

		protected override void OnBeforeExpanded()
		{
			foreach (NegativeFaceCellStrand strand in FaceStrands)
			{
				strand.BeforeExpand();
			}
		}

		protected override void OnAfterExpanded()
		{
			foreach (NegativeFaceCellStrand strand in FaceStrands)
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
				return DividerOrientation.Horizontal;
			}
		}

		//
		// IDividerPosition Implementation
		//

		int IDividerPosition.Position
		{
			get
			{
				return Bounds.Top;
			}
			set
			{
				// Converts the absolute top coordinate into a delta from the current top. For
				// example, setting 300 while Top is 250 moves the divider 50 pixels down.
				ZapDrag(value - Bounds.Top);
			}
		}
	}
}
