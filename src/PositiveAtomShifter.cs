using quavono;
using System;

namespace quavono
{
	/// <summary>
	/// Moves a cell's location, and keeps it at least far enough from the start to leave room for
	/// the visible parallel dividers after it.
	/// </summary>
	public class PositiveAtomShifter : AtomChanger, IDividerVisibilityListener
	{	
		private int _CumulativeDelta;
		private CellCollection _Cells;

		public PositiveAtomShifter(Cell aCell, int aCellIndex, CellBoundsModel aCellBoundsModel, SqueezeAtom aLocationAtom) : base(aCell, aCellIndex, aCellBoundsModel, aLocationAtom)
		{
		}
		
		/// <summary>
		/// The lowest value this location can take is one shutter width for each visible parallel
		/// divider after this cell. Example: two visible dividers of width 7 give 14.
		/// </summary>
		public int CalculateLowConstraint(CellCollection aCells)
		{
			/* Determine cell width from any dividers that may have been turned off. We only care about non-width changing dividers.
			 * This must me done backwards to compensate for any cell changes that might occur during enumeration. */
			int theLowConstraint = 0;
			// The loop stops before CellIndex, so the cell's own index is not counted. This
			// differs from the high constraint in NegativeAtomShifter.
			for (int theIndex = aCells.Count - 1; theIndex > this.CellIndex ; theIndex--)
			{
				Cell theCell = aCells[theIndex];

				/* Keep track of the dividers in the reduction guide rect (they don't squeeze but need to move) */
				if (theCell.Visible && theCell is Divider && CellStrand.IsParallelDivider(theCell, this.LocationAtom.Dimension))
				{
					theLowConstraint += TackleBox.Sizes.VerticalShutterWidth;
				}
			}

			return theLowConstraint;
		}

		/// <summary>
		/// Listens to every divider, not only the parallel ones. The Contains check keeps repeated
		/// Initialize calls from adding the same listener twice.
		/// </summary>
		private void HookDividers(CellCollection aCells)
		{
			foreach (Cell theCell in aCells)
			{
				if (theCell is Divider)
				{
					IDividerVisibilityListenerCollection theCellVisibilityListeners = ((Divider) theCell).VisibilityListeners;
					/* only add listener if it's not there */
					if (!theCellVisibilityListeners.Contains(this))
					{
						theCellVisibilityListeners.Add(this);
					}
				}
			}
		}

		public void Initialize(CellCollection aCells)
		{
			this._Cells = aCells;
			HookDividers(aCells);
			this.LowConstraint = CalculateLowConstraint(aCells);
		}
		
		public void StartDeltaCycle() {	this._CumulativeDelta = 0;	}

		public void Start()
		{
			((ISqueezable) this.LocationAtom).Start();
		}

		/// <summary>
		/// Each call passes the running total since StartDeltaCycle to the atom, so StartDeltaCycle
		/// has to reset the total before each new cycle.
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

		public SqueezeAtom LocationAtom{get { return this.Atom; }}
		
		/// <summary>
		/// Showing or hiding a divider changes how much room is kept in reserve, so the minimum is
		/// worked out again.
		/// </summary>
		void IDividerVisibilityListener.VisibilityChanged(Divider aDivider)
		{
			this.LowConstraint = this.CalculateLowConstraint(this._Cells);
		}
	}
}
