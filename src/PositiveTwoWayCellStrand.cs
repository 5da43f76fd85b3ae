/*
 * A PositiveFaceCellStrand under another name that adds no members, so it divides, sizes and
 * collapses exactly like its base.
 */
namespace quavono
{
	public class PositiveTwoWayCellStrand : PositiveFaceCellStrand
	{
		public PositiveTwoWayCellStrand(AtomDimension aDimension, Cell aCell, IntegerRange aRange) : base(aDimension, aCell, aRange)
		{}
	}
}
