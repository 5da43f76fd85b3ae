using System;

namespace quavono {
	/// <summary>
	/// CellStrand class that is the action-at-a-distance version of
	/// NegativeBackCellStrand. Used by NearEmptyDivider to collapse divider
	/// faces when they are sized to 0 to prevent stacking. For example, if
	/// two LowMidDivider instances are stacked upon user drag, and the LowMidDivider
	/// on top of the other is resized to Width == 0, then the two LowMidDivider are collapses to 0
	/// in NALZone so it doesn't have to build one boiler, then re-move it when
	/// the user tries to re-size.
	/// </summary>
	public class NegativeFaceCellStrand : CellStrand, ISqueezable, ICellBoundsListener {
		public NegativeFaceCellStrand(AtomDimension aDimension, Cell aCell, IntegerRange aRange): base(aDimension, aCell, aRange){
		}

		/// <summary>
		/// Recusively builds a collection of cells.
		/// </summary>
		public override void Divide(ICellStrandDivisionCallback aICallback) {
			Cell lHeadCell = this.Cells.Last;
			CellBinderCollection lBinders = lHeadCell.GetBinders(this.Dimension);
			if (lBinders.Count > 0){
				//if a Glass, we're done - only need 1 <Dimension>-Binder. A Glass
				//will always be the first <Dimension>-Binder.
				Cell lGlass = lBinders[0].FarCell;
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
				// Unlike the back strands, the next cell must also lie inside the range before the
				// walk continues.
				if (this.CellInRange(lGlass,this.Range) && !(lGlass is NullDivider)){
					this.Cells.Add(lGlass);
					this.Divide(aICallback);
				}
			}
		}

		/// <summary>
		/// Performs task necessary after Divide function. Only operates on one cell cell strand.
		/// </summary>
		public override void CreateAtoms(CellBoundsModel aCellBoundsModel) {
			base.CreateAtoms(aCellBoundsModel);
			//reset basic collections, we try to re-use the clone instance
			this.SizeAtoms.Clear();
			//truncate, leave only first one
			this.Cells.Truncate(1);
			this._FaceCell = this.Cells[0];
			this._SizeAtom = aCellBoundsModel.Core[this.SizeDimension,this._FaceCell];
			this._LocationAtom = aCellBoundsModel.Core[this.LocationDimension,this._FaceCell];
			this.SizeAtoms.Add(this._SizeAtom);
			this._SizeAtom.AddListener(this);

			// Index 0 is used as the sizer index, since the strand holds just one cell.
			this._AtomSizer = new NegativeAtomSizer(this._FaceCell,0,aCellBoundsModel,this._SizeAtom,this._LocationAtom);
			this._AtomSizer.Initialize(this.Cells,this.LocationDimension);
		}

		public void Collapse () {
			// The Contains check keeps a repeated collapse from adding the same atom twice.
			if (!this.CellBoundsModel.CollapseCore.Contains(this._SizeAtom.Dimension,this._SizeAtom.Cell)){
				this.CellBoundsModel.CollapseCore.Add(this._SizeAtom);
			}
		}

		public void BeforeExpand () {
			//it could have not been added from the mouse up, c'est pas un error
			if (this.CellBoundsModel.CollapseCore.Contains(this._SizeAtom.Dimension,this._SizeAtom.Cell)){
				this._Removed = true;
				this.CellBoundsModel.CollapseCore.BeforeRemove(this._SizeAtom);
			}
		}

		public void AfterExpand () {
			if (this._Removed){
				this._Removed = false;
				this.CellBoundsModel.CollapseCore.AfterRemove(this._SizeAtom);
			}
		}

		void ISqueezable.Start() {
			this._AtomSizer.Start();
		}

		void ISqueezable.Squeeze(int aDelta) {
			this._AtomSizer.StartDeltaCycle();
			this._AtomSizer.Squeeze(aDelta);
		}

		void ISqueezable.End() {
			this._AtomSizer.End();
		}

		void ISqueezable.Cancel() {
			this._AtomSizer.Cancel();
		}

		#region Fields
		private Cell _FaceCell;
		private SqueezeAtom _SizeAtom;
		private SqueezeAtom _LocationAtom;
		private NegativeAtomSizer _AtomSizer;
		private IFaceCellCollapse _IFaceCellCollapse;
		bool _Removed;
		#endregion
		#region Properties
		public IFaceCellCollapse IFaceCellCollapse {
			get {return this._IFaceCellCollapse;}
			set {this._IFaceCellCollapse = value;}
		}
		#endregion
		#region ICellBoundsListener Members
		void ICellBoundsListener.Start(Cell aCell, AtomDimension aDimension) {
		}

		void ICellBoundsListener.Change(Cell aCell, AtomDimension aDimension, int aDelta) {
		}

		void ICellBoundsListener.End(Cell aCell, AtomDimension aDimension) {
			// A size of 0 collapses the face. A size that was 0 at the start of this session and
			// is now above 0 expands it again.
			if (this._SizeAtom.Value == 0){
				//it's zero, but the user may have just moved it, thus the test.
				if (this._IFaceCellCollapse != null){
					this._IFaceCellCollapse.Collapse(this,this._FaceCell);
				}
			}
			else if (this._SizeAtom.OriginalValue == 0 && this._SizeAtom.Value != 0){
				/*was collapsed to 0 from mouse action this session,
					user wants it back again.*/
				if (this._IFaceCellCollapse != null){
					this._IFaceCellCollapse.Expand(this,this._FaceCell);
				}
			}
		}

		void ICellBoundsListener.Cancel(Cell aCell, AtomDimension aDimension) {
		}

		void ICellBoundsListener.Zap(Cell aCell, AtomDimension aDimension, int aDelta) {
			// A Zap follows the same collapse and expand rules as End.
			if (this._SizeAtom.Value == 0){
				//it's zero, but the user may have just moved it, thus the test.
				if (this._IFaceCellCollapse != null){
					this._IFaceCellCollapse.Collapse(this,this._FaceCell);
				}
			}
			else if (this._SizeAtom.OriginalValue == 0 && this._SizeAtom.Value != 0){
				/*was collapsed to 0 from mouse action this session,
					user wants it back again.*/
				if (this._IFaceCellCollapse != null){
					this._IFaceCellCollapse.Expand(this,this._FaceCell);
				}
			}
		}

		Cell ICellBoundsListener.Cell {
			get {
				return this._FaceCell;
			}
		}

		AtomDimension ICellBoundsListener.Dimension {
			get {
				return this._SizeAtom.Dimension;
			}
		}
		#endregion
	}

	/// <summary>
	/// One-off so the CellStrandFactory knows how to make a negative cell strand for a TwoWayDivider.
	/// </summary>
	public class NegativeTwoWayCellStrand : NegativeFaceCellStrand {
		public NegativeTwoWayCellStrand(AtomDimension aDimension, Cell aCell, IntegerRange aRange) : 
			base(aDimension,aCell,aRange){
		}
	}
}
