using System;

namespace quavono {
	/// <summary>
	/// Cell strand that builds a collection of cells whose boundary does not expand past
	/// the first divider instance encountered while testing a cell's boundary rectangle
	/// and the cells it is contained in for inclusion in a range of numbers.
	/// </summary>
	public class PositiveBackCellStrand : CellStrand, ISqueezable {

		private PositiveBackCellStrandGearBox _GearBox;
		private PositiveAtomSizerCollection _ModifiedSizers;

		/// <summary>
		/// Constructs an instance of PositiveBackCellStrand.
		/// </summary>
		public PositiveBackCellStrand(AtomDimension aDimension, Cell aCell, IntegerRange aRange) : base(aDimension,aCell,aRange){
			// This list holds the sizers that took part of the delta in earlier cycles. They are
			// squeezed first, ahead of the remaining sizers.
			this._ModifiedSizers = new PositiveAtomSizerCollection();
		}

		/// <summary>
		/// Builds and attaches Size atoms for each cell in this range.
		/// Also builds a GearBox instance that coordinates moving the boundary's
		/// sizing atoms.
		/// </summary>
		public override void CreateAtoms(CellBoundsModel aCellBoundsModel) {
			base.CreateAtoms(aCellBoundsModel);
			// The gear box reads the Cells that Divide produced, so Divide must finish before this
			// call.
			this._GearBox = new PositiveBackCellStrandGearBox(this);
			this._GearBox.SoftSizerSelected += new PositiveAtomSizerSelectedDelegate(GearBoxSoftSizerSelectedHandler);
			foreach (PositiveAtomSizer lPositiveAtomSizer in this._GearBox.Sizers){
				// SizeAtoms follows the gear box order, with the SoftSizer first.
				this.SizeAtoms.Add(lPositiveAtomSizer.Atom);
			}
		}

		/// <summary>
		/// Recusively builds a collection of cells.
		/// </summary>
		public override void Divide(ICellStrandDivisionCallback aICallback) {
			Cell lHeadCell = this.Cells.Last;
			CellBinderCollection lBinders = lHeadCell.GetBinders(this.Dimension);
			// With no binders the head cell is the end of the strand, and the recursion stops.
			if (lBinders.Count > 0){
				//if a Glass, we're done - only need 1 <Dimension>-Binder. A Glass
				//will always be the first <Dimension>-Binder.
				Cell lGlass = lBinders[0].FarCell;
				// Each remaining binder is a branch. A branch inside the range is split off into
				// its own clone strand, which carries the cells gathered so far.
				lBinders.RemoveAt(0);
				foreach (CellBinder lB in lBinders){
					if (this.CellInRange(lB.FarCell,this.Range)){
						CellStrand lNew = this.CloneInPlace();
						lNew.Cells.Add(lB.FarCell);
						if (aICallback != null){
							aICallback.StrandCreated(lNew);
						}
						lNew.Divide(aICallback);
					}
				}
				// A NullDivider ends this strand without being added. Any other first far cell is
				// added, and the walk goes on from it.
				if (!(lGlass is NullDivider)){
					this.Cells.Add(lGlass);
					Divide(aICallback);
				}
			}
		}

		private void GearBoxSoftSizerSelectedHandler(PositiveAtomSizer aSoftSizer) {
			// A cell that becomes the SoftSizer leaves the modified list, so it is not squeezed
			// first again in the next cycle.
			if (this._ModifiedSizers.Contains(aSoftSizer)){
				this._ModifiedSizers.Remove(aSoftSizer);
			}
		}

		void ISqueezable.Start() {
			foreach (PositiveAtomSizer lSizer in this._GearBox.Sizers){
				lSizer.Start();
			}
			// During a form resize the modified list is kept across Start calls, so the sizers
			// that moved last time still give way first.
			if (!this.CellBoundsModel.FormResizing){
				this._ModifiedSizers.Clear();
			}
		}

		void ISqueezable.Squeeze(int aDelta) {
			foreach (PositiveAtomSizer lSizer in this._GearBox.Sizers){
				// Each sizer's per-cycle state must be reset before any Squeeze call, because
				// AbsorbedDelta is read right after each one.
				lSizer.StartDeltaCycle();
			}
			int lD = aDelta;
			{
				PositiveAtomSizerCollection lActiveSizers;
				if (this._ModifiedSizers.Count > 0){
					lActiveSizers = this._GearBox.Sizers.Clone();
					PositiveAtomSizerCollection lModifiedSizers = this._ModifiedSizers.Clone();
					// This loops over a copy, because the loop body removes items from
					// _ModifiedSizers.
					foreach (PositiveAtomSizer lSizer in lModifiedSizers){
						lSizer.Squeeze(lD);
						// Whatever a sizer absorbs is taken off the remainder. For example, a
						// delta of 10 with 4 absorbed leaves 6 for the next sizer.
						lD -= lSizer.AbsorbedDelta;
						// A sizer already squeezed in this cycle is dropped from the second pass,
						// so it cannot absorb twice.
						lActiveSizers.Remove(lSizer);
						if (lSizer.HighConstraintMet){
							this._ModifiedSizers.Remove(lSizer);
						}
					}
				}
				else {
					lActiveSizers = this._GearBox.Sizers;
				}
				foreach (PositiveAtomSizer lSizer in lActiveSizers){
					lSizer.Squeeze(lD);
					if (lSizer != this._GearBox.SoftSizer && !lSizer.HighConstraintMet && lSizer.AbsorbedDelta != 0 && this._ModifiedSizers.IndexOf(lSizer) == -1){
						// Sizers that moved but have not reached their high constraint are added
						// at the front, so the most recent one gives way first next cycle.
						this._ModifiedSizers.Insert(0,lSizer);
					}
					lD -= lSizer.AbsorbedDelta;
				}
			}
		}

		void ISqueezable.End() {
			foreach (PositiveAtomSizer lSizer in this._GearBox.Sizers){
				lSizer.End();
			}
		}

		void ISqueezable.Cancel() {
			foreach (PositiveAtomSizer lSizer in this._GearBox.Sizers){
				lSizer.Cancel();
			}
		}
	}
} //end namespace quavono
