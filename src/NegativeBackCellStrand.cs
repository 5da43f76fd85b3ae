using System;

namespace quavono {
	/// <summary>
	/// This is the class that keeps the NE-HA (and others) from expanding
	/// back into the table. This is the same kind of logic that keeps multiple
	/// dividers from stacking, only this kind moves both NA's and Breaks.
	/// </summary>
	public class NegativeBackCellStrand : CellStrand, ISqueezable {

		private NegativeBackCellStrandGearBox _GearBox;
		private NegativeAtomSizerCollection _ModifiedSizers;

		/// <summary>
		/// Constructs an instance of NegativeBackCellStrand.
		/// </summary>
		public NegativeBackCellStrand(AtomDimension aDimension, Cell aCell, IntegerRange aRange) : base(aDimension,aCell,aRange){
			this._ModifiedSizers = new NegativeAtomSizerCollection();
		}

		/// <summary>
		/// Builds and attaches Size atoms for each cell in this range.
		/// Also builds a GearBox instance that coordinates moving the boundary's
		/// sizing atoms.
		/// </summary>
		public override void CreateAtoms(CellBoundsModel aCellBoundsModel) {
			base.CreateAtoms(aCellBoundsModel);
			this._GearBox = new NegativeBackCellStrandGearBox(this);
			this._GearBox.SoftSizerSelected += new NegativeAtomSizerSelectedDelegate(GearBoxSoftSizerSelectedHandler);
			foreach (NegativeAtomSizer lNegativeAtomSizer in this._GearBox.Sizers){
				this.SizeAtoms.Add(lNegativeAtomSizer.Atom);
			}
		}

		/// <summary>
		/// Recusively builds a collection of cells.
		/// </summary>
		public override void Divide(ICellStrandDivisionCallback aICallback) {
			Cell lHeadCell = this.Cells.Last;
			CellBinderCollection lBinders = lHeadCell.GetBinders(this.Dimension);
			if (lBinders.Count > 0){
				//if a Divider, we're done - only need 1 <Dimension>-Binder. A Divider
				//will always be the first <Dimension>-Binder.
				Cell lGlass = lBinders[0].FarCell;
				lBinders.RemoveAt(0);
				foreach (CellBinder lB in lBinders){
					if (this.CellInRange(lB.FarCell,this.Range)){
						CellStrand lNew = this.CloneInPlace();
						// Unlike the positive strand, branches here keep the parent's
						// UseConstraints, so a form-resize setting carries down to them.
						lNew.UseConstraints = this.UseConstraints;
						lNew.Cells.Add(lB.FarCell);
						if (aICallback != null){
							aICallback.StrandCreated(lNew);
						}
						lNew.Divide(aICallback);
					}
				}
				if (!(lGlass is NullDivider)){
					this.Cells.Add(lGlass);
					Divide(aICallback);
				}
			}
		}

		private void GearBoxSoftSizerSelectedHandler(NegativeAtomSizer aSoftSizer) {
			if (this._ModifiedSizers.Contains(aSoftSizer)){
				this._ModifiedSizers.Remove(aSoftSizer);
			}
		}

		#region ISqueezable Members
		void ISqueezable.Start() {
			foreach (NegativeAtomSizer lSizer in this._GearBox.Sizers){
				lSizer.Start();
			}
			if (!this.CellBoundsModel.FormResizing){
				this._ModifiedSizers.Clear();
			}
		}

		void ISqueezable.Squeeze(int aDelta) {
			foreach (NegativeAtomSizer lSizer in this._GearBox.Sizers){
				lSizer.StartDeltaCycle();
			}

			int lD = aDelta;
			{
				NegativeAtomSizerCollection lActiveSizers;
				if (this._ModifiedSizers.Count > 0){
					lActiveSizers = this._GearBox.Sizers.Clone();
					NegativeAtomSizerCollection lModifiedSizers = this._ModifiedSizers.Clone();
					foreach (NegativeAtomSizer lSizer in lModifiedSizers){
						lSizer.Squeeze(lD);
						// Here absorbed amounts are added rather than subtracted, which assumes a
						// negative sizer reports its AbsorbedDelta with the opposite sign.
						lD += lSizer.AbsorbedDelta;
						lActiveSizers.Remove(lSizer);
						if (lSizer.HighConstraintMet){
							this._ModifiedSizers.Remove(lSizer);
						}
					}
				}
				else {
					lActiveSizers = this._GearBox.Sizers;
				}
				foreach (NegativeAtomSizer lSizer in lActiveSizers){
					lSizer.Squeeze(lD);
					if (lSizer != this._GearBox.SoftSizer && !lSizer.HighConstraintMet && lSizer.AbsorbedDelta != 0 && this._ModifiedSizers.IndexOf(lSizer) == -1){
						this._ModifiedSizers.Insert(0,lSizer);
					}
					// The remainder moves toward 0 as each sizer absorbs part of the delta.
					lD += lSizer.AbsorbedDelta;
				}
			}
		}

		void ISqueezable.End() {
			foreach (NegativeAtomSizer lSizer in this._GearBox.Sizers){
				lSizer.End();
			}
		}

		void ISqueezable.Cancel() {
			foreach (NegativeAtomSizer lSizer in this._GearBox.Sizers){
				lSizer.Cancel();
			}
		}
		#endregion
	}
} //end namespace quavono
