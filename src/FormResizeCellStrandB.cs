namespace quavono {
	/// <summary>
	/// Unique version of PositiveBackCellStrand for doing Form resizing (as opposed to object dragging).
	/// The difference between this and PositiveBackCellStrand is HighConstraint's are always used.
	/// In the case of a TileCell, the decrease of height or width is always bounded by the minimum
	/// value of the TileCell contents boundary. This allows for the decrease in size, to bring it
	/// in from below the sizing grip back to the edge of the table, to resize before the table.
	/// </summary>
	public class FormResizeCellStrandB : PositiveBackCellStrand {

		public FormResizeCellStrandB(AtomDimension aDimension, Cell aCell, IntegerRange aRange) : base(aDimension,aCell,aRange){
			// Form resizes always use high constraints, and those constraints also turn off the
			// SizeMatches and SizeGreaterThan end tests in the gear box.
			this.UseConstraints = true;
		}

	}
} //end namespace quavono
