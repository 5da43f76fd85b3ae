/*
 * Sets up a one-sided divider as a horizontal bar whose face is the top dimension and whose back
 * is the bottom, collapsing upward (CollapseSign -1) and expanding downward. It takes the Y drag
 * component, positions itself from its original top edge and caps movement at the recorded face
 * and back sizes. Its hot zone is centred on the arrow's X position and its strand range runs left
 * to right, while collapse and expand notifications go to its face strands.
 */
using System.Drawing;

namespace quavono
{
	public class UpDivider : Divider, IGetDividerOrientation, IDividerPosition
	{
		public UpDivider (string aName, CellSide aCellSide): base (aName, aCellSide)
		{
			this.DragCursor = Cursor.HSplit;
			this.ExpandCursor = Cursor.DownArrow;
			this.CollapseCursor = Cursor.UpArrow;

			// Divider stuff
			this.CollapseSign = -1;
			this.ExpandSign = 1;

			this.FaceDimension = AtomDimension.Top;
			this.BackDimension = AtomDimension.Bottom;

			this.FaceCellStrandType = typeof (PositiveFaceCellStrand);
			this.BackCellStrandType = typeof (NegativeBackCellStrand);

			this.SetWidthHardness (WidthHardness.Soft);
			this.SetHeightHardness (HeightHardness.Hard);
		}


		#region Abstract methods implementation

		public override void InitializeSize ()
		{
			this.Bounds.Height = Style.Thickness;
		}
		
		
		protected override void ApplyDelta (int aDelta)
		{
			// Offsets from OriginalBounds.Top, so the same delta always gives the same position:
			// original Top 300 and delta -40 give 260.
			this.Bounds.Top = OriginalBounds.Top + aDelta;
		}
		
		
		protected override Rectangle CalculateHotZone ()
		{
			int arrowX = ArrowGuide.ArrowX;

			// A 30-pixel band centred on the arrow along X, at full height: arrowX 60 gives
			// Left+45 to Left+75.
			return new Rectangle (this.Bounds.Left + arrowX - 15, this.Bounds.Top, 30, this.Bounds.Height);
		}

		
		protected override int ConstrainDelta (int aDelta)
		{
			// Upward moves are capped by the face (top) size and downward moves by the back size:
			// with face 40 and back 90, -70 becomes -40 and 120 becomes 90.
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

		
		protected override int GetDragDelta (Point aDragDelta)
		{
			return aDragDelta.Y;
		}

		
		protected override int GetSize ()
		{
			return this.Bounds.Height;
		}

		
		protected override IntegerRange GetRange ()
		{
			return new IntegerRange (this.Bounds.Left, this.Bounds.Right);
		}


		protected override void OnCollapsed ()
		{
			// The casts match the FaceCellStrandType set in the constructor; a face strand of any
			// other type would make the loop throw.
			foreach (PositiveFaceCellStrand positiveFaceCellStrand in FaceStrands)
			{
				positiveFaceCellStrand.Collapse ();
			}
		}


		protected override void OnBeforeExpanded ()
		{
			foreach (PositiveFaceCellStrand positiveFaceCellStrand in FaceStrands)
			{
				positiveFaceCellStrand.BeforeExpand ();
			}
		}
		
		
		protected override void OnAfterExpanded ()
		{
			foreach (PositiveFaceCellStrand positiveFaceCellStrand in FaceStrands)
			{
				positiveFaceCellStrand.AfterExpand ();
			}
		}
		#endregion Abstract methods implementation


		#region Interface properties

		#region IGetDividerOrientation Members
		DividerOrientation IGetDividerOrientation.DividerOrientation
		{
			get { return DividerOrientation.Horizontal; }
		}
		#endregion IGetDividerOrientation Members


		#region IDividerPosition Members
		int IDividerPosition.Position
		{
			get { return this.Bounds.Top; }
			// With Top at 300, setting 260 zaps a delta of -40, which is then subject to
			// ConstrainDelta.
			set { ZapDrag (value - this.Bounds.Top); }
		}
		#endregion IDividerPosition Members
		#endregion Interface properties
	}
}
