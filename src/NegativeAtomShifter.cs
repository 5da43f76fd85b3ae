namespace quavono
{
	public class NegativeAtomShifter : AtomChanger, IFormResizeComplete
	{
		private int _CumulativeDelta;
		private CellCollection _Cells;

		public NegativeAtomShifter(Cell aCell, int aCellIndex, CellBoundsModel aCellBoundsModel, SqueezeAtom aLocationAtom) : base(aCell, aCellIndex, aCellBoundsModel, aLocationAtom)
		{
			this.CellBoundsModel.Add(this);
		}

		/// <summary>
		/// The highest value this location can take is the far edge of the last cell, minus one
		/// shutter width for each parallel divider from this cell onward. Example: the last cell at
		/// 900 with width 100, plus two parallel dividers of width 7, gives 1000 - 14 = 986.
		/// </summary>
		public int CalculateHighConstraint(CellCollection aCells)
		{
			/* Determine if any of the cells to the right (or down) of this are not parallel dividers.
			 * This must me done backwards to compensate for any cell changes that might occur during enumeration. */
			
			Cell theLast = aCells[aCells.Count - 1];
			SqueezeAtom theLastSizeAtom = new SqueezeAtom(this.LocationAtom.SizeDimension, theLast);
			SqueezeAtom theLastLocationAtom = new SqueezeAtom(this.LocationAtom.Dimension, theLast);

			int theHighConstraint = theLastLocationAtom.Value + theLastSizeAtom.Value;

			// The loop counts down to CellIndex, so a divider at this cell's own index is also
			// subtracted.
			for (int theIndex = aCells.Count - 1; theIndex >= this.CellIndex ; theIndex--)
			{
				Cell theCell = aCells[theIndex];

				/* Keep track of the dividers in the reduction guide rect (they don't squeeze but need to move) */
				if (theCell is Divider && CellStrand.IsParallelDivider(theCell, this.LocationAtom.Dimension))
				{
					// Parallel dividers are subtracted even when they are hidden, unlike the low
					// constraint in PositiveAtomShifter.
					theHighConstraint -= TackleBox.Sizes.VerticalShutterWidth;
				}
			}

			return theHighConstraint;
		}

		/// <summary>
		/// The cell list is kept so the constraint can be worked out again when a form resize
		/// completes.
		/// </summary>
		public void Initialize(CellCollection aCells)
		{
			this._Cells = aCells;
			this.HighConstraint = CalculateHighConstraint(aCells);			
		}

		public void StartDeltaCycle() {	this._CumulativeDelta = 0;	}

		public void Start()
		{
			((ISqueezable) this.LocationAtom).Start();
		}

		/// <summary>
		/// Every call passes the running total since StartDeltaCycle to the atom, not just the
		/// latest step. StartDeltaCycle has to reset the total before each new cycle.
		/// </summary>
		public void Squeeze(int aDelta)
		{	
			int theDelta = this._CumulativeDelta + aDelta;
			ISqueezable theSqueezable = ((ISqueezable) this.LocationAtom);
			theSqueezable.Squeeze(theDelta);
			this._CumulativeDelta += aDelta;
		}

		public void End()
		{
			((ISqueezable) this.LocationAtom).End();
		}

		public void Cancel()
		{
			((ISqueezable) this.LocationAtom).Cancel();
		}

		public SqueezeAtom LocationAtom{ get {return this.Atom; } }

		/// <summary>
		/// Window resizing moves the last cell, so the maximum is worked out again once the resize
		/// is complete.
		/// </summary>
		void IFormResizeComplete.Complete()
		{
			this.HighConstraint = this.CalculateHighConstraint(this._Cells);
		}
	}
}
