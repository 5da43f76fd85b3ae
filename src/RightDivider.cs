/*
 * Sets up a one-sided divider as a vertical bar whose face is the right dimension and whose back
 * is the left, collapsing rightward (CollapseSign 1) and expanding leftward. It takes the X drag
 * component, positions itself from its original left edge and caps movement at the recorded face
 * and back sizes. It centres its hot zone on the arrow's Y position and passes collapse and expand
 * notifications to its face strands.
 */
using System.Drawing;

namespace quavono
{
	public class RightDivider : Divider, IDividerPosition, IGetDividerOrientation
	{
		public RightDivider (string aName, CellSide aCellSide): base (aName, aCellSide)
		{
			this.DragCursor = Cursor.VSplit;
			this.ExpandCursor = Cursor.LeftArrow;
			this.CollapseCursor = Cursor.RightArrow;

			// Divider stuff
			this.CollapseSign = 1;
			this.ExpandSign = -1;

			this.FaceDimension = AtomDimension.Right;
			this.BackDimension = AtomDimension.Left;

			this.FaceCellStrandType = typeof (NegativeFaceCellStrand);
			this.BackCellStrandType = typeof (PositiveBackCellStrand);

			this.Bounds.Width = Style.Thickness;
			
			this.SetHeightHardness (HeightHardness.Soft);
			this.SetWidthHardness (WidthHardness.Hard);
		}


		#region Abstract methods implementation

		public override void InitializeSize ()
		{
			this.Bounds.Width = Style.Thickness;
		}
		
		
		protected override void ApplyDelta (int aDelta)
		{
			// Offsets from OriginalBounds, not the current edge, so repeated calls with the same
			// delta land in the same place: original Left 200 and delta 30 give 230.
			this.Bounds.Left = OriginalBounds.Left + aDelta;
		}
		
		
		protected override Rectangle CalculateHotZone ()
		{
			int arrowY = ArrowGuide.ArrowY;

			// A 30-pixel band centred on the arrow: arrowY 100 gives Top+85 to Top+115.
			return new Rectangle (this.Bounds.Left, this.Bounds.Top + arrowY - 15, this.Bounds.Width, 30);
		}


		protected override int ConstrainDelta (int aDelta)
		{
			// Leftward moves may not exceed the back size and rightward moves may not exceed the
			// face size: with back 80 and face 50, -100 becomes -80 and 70 becomes 50.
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

		
		protected override int GetDragDelta (Point aDragDelta)
		{
			return aDragDelta.X;
		}

		
		protected override int GetSize ()
		{
			return this.Bounds.Width;
		}

		
		protected override IntegerRange GetRange ()
		{
			return new IntegerRange (this.Bounds.Top, this.Bounds.Bottom);
		}


		protected override void OnCollapsed ()
		{
			// The casts match the FaceCellStrandType set in the constructor; a face strand of any
			// other type would make the loop throw.
			foreach (NegativeFaceCellStrand negativeFaceCellStrand in FaceStrands)
			{
				negativeFaceCellStrand.Collapse ();
			}
		}


		protected override void OnBeforeExpanded ()
		{
			foreach (NegativeFaceCellStrand negativeFaceCellStrand in FaceStrands)
			{
				negativeFaceCellStrand.BeforeExpand ();
			}
		}
		
		
		protected override void OnAfterExpanded ()
		{
			foreach (NegativeFaceCellStrand negativeFaceCellStrand in FaceStrands)
			{
				negativeFaceCellStrand.AfterExpand ();
			}
		}
		#endregion Abstract methods implementation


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
			get { return this.Bounds.Left; }
			set { ZapDrag (value - this.Bounds.Left); }
		}
		#endregion IDividerPosition Members
		#endregion Interface properties
	}
}
