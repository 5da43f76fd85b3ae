/*
 * Shares one shifter per cell and location-atom dimension. CreateShifter returns the cached
 * shifter when one exists and otherwise creates and stores a new one.
 */
namespace quavono
{
	public class PositiveAtomShifterFlyweight : IPositiveAtomShifterFactory
	{
		private PositiveAtomShifterCollection _Shifters;

		public PositiveAtomShifterFlyweight() : base()
		{
			_Shifters = new PositiveAtomShifterCollection();
		}

		PositiveAtomShifter IPositiveAtomShifterFactory.CreateShifter(SqueezeAtom aLocationAtom, Cell aCell, int aCellIndex, CellBoundsModel aCellBoundsModel)
		{			
			// For a shifter already cached, the cell index and bounds model passed in are ignored.
			PositiveAtomShifter returnObject = _Shifters[aCell, aLocationAtom.Dimension];
			if(returnObject == null)
			{
				returnObject = new PositiveAtomShifter(aCell, aCellIndex, aCellBoundsModel, aLocationAtom);
				_Shifters.Add(returnObject);
			}
			return returnObject;
		}
	}
}
