/*
 * Hands out one NegativeAtomShifter per cell and location dimension, building it on the first
 * request and reusing it afterward.
 */
namespace quavono
{
	public class NegativeAtomShifterFlyweight : INegativeAtomShifterFactory
	{
		private NegativeAtomShifterCollection _Shifters;

		public NegativeAtomShifterFlyweight()
		{
			this._Shifters = new NegativeAtomShifterCollection();
		}

		NegativeAtomShifter INegativeAtomShifterFactory.CreateShifter(SqueezeAtom aLocationAtom, Cell aCell, int aCellIndex, CellBoundsModel aCellBoundsModel)
		{
			NegativeAtomShifter theNegativeAtomShifter = this._Shifters[aCell, aLocationAtom.Dimension];
			
			// A reused shifter keeps the index, bounds model and atom it was first built with, and
			// later arguments are ignored.
			if (theNegativeAtomShifter == null)
			{			
				theNegativeAtomShifter = new NegativeAtomShifter(aCell, aCellIndex, aCellBoundsModel, aLocationAtom);
				this._Shifters.Add(theNegativeAtomShifter);
			}

			return theNegativeAtomShifter;
		}
	}
}
