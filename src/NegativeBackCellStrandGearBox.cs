using System;

namespace quavono {
	/// <summary>
	/// Coordinates the NegativeAtomSizer instances of a NegativeBackCellStrand.
	/// </summary>
	public class NegativeBackCellStrandGearBox {
		public NegativeBackCellStrandGearBox(NegativeBackCellStrand aCellStrand){
			this._CellStrand = aCellStrand;
			this._Sizers = new NegativeAtomSizerCollection();
			this._MasterGears = new NegativeAtomSizerCollection();
			this._NegativeAtomShifterFlyweight = new NegativeAtomShifterFlyweight();
			// The minimum is computed over all cells of the strand before any sizer exists.
			// SizeLessThanMinimum compares against it.
			this._MinimumSize = this.CalculateMinimumSize();

			// The soft sizer has to be found before CreateSizers, because its index decides where
			// a divider can end the sizer list.
			this._SoftSizer = this.FindFirstGear();
			this.CreateSizers();
			
			if (this._SoftSizer != null){
				this.FindMasterGears();
				// Gear switching is wired up only when another sizer is no larger than the soft
				// one in the shared dimension.
				if (this._MasterGears.Count > 0){
					this._MasterGears.Insert(0,this._SoftSizer);
					this._SoftSizer.Cell.Deflated += new CellDeflatedDelegate(SoftSizerCellDeflatedHandler);
					this._SoftSizer.Cell.BeforeInflated += new CellInflatedDelegate(SoftSizerCellBeforeInflatedHandler);
					this._SoftSizer.Cell.AfterInflated += new CellInflatedDelegate(SoftSizerCellAfterInflatedHandler);
					this._Gears = this._MasterGears.Clone();
					// _Gears holds the standby master gears. It never contains the active
					// SoftSizer.
					this._Gears.Remove(this._SoftSizer); //removed because it is the active sizer.
				}
			}
		}

		/// <summary>
		/// Finds the minimum value in the Height or Width dimension shared by all cells.
		/// </summary>
		/// <returns>Minimum Height or Width of all cells.</returns>
		private int CalculateMinimumSize() {
			// This returns Int32.MaxValue if the strand has no cells, though the base constructor
			// always adds one.
			int lMin = Int32.MaxValue;
			AtomDimension lDimension = this.GetPerpendicularDimension();
			foreach (Cell lCell in this._CellStrand.Cells){
				SqueezeAtom lAtom = this._CellStrand.CellBoundsModel.Core[lDimension,lCell];
				if (lAtom.Value < lMin){
					lMin = lAtom.Value;
				}
			}
			return lMin;
		}

		/// <summary>
		/// Creates a NegativeAtomSizer instance for each cell in the a cell strand.
		/// </summary>
		private void CreateSizers() {
			int lSoftSizerIndex = -1;
			if (this._SoftSizer != null){
				lSoftSizerIndex = this._CellStrand.Cells.IndexOf(this._SoftSizer.Cell);
			}
			int i = 0;
			bool lContinue = false;
			//keep creating NegativeAtomSizer instances until arrive at a divider.
			for ( ; i < this._CellStrand.Cells.Count && !lContinue; i++){
				Cell lCell = this._CellStrand.Cells[i];
				NegativeAtomSizer lNegativeAtomSizer = null;
				// IndexOf returns the first match, so a cell that appears twice in the strand gets
				// the index of its first place.
				int lIndex = this._CellStrand.Cells.IndexOf(lCell);
				SqueezeAtom lSizeAtom = this._CellStrand.CellBoundsModel.Core[this._CellStrand.SizeDimension,lCell];
				SqueezeAtom lLocationAtom = this._CellStrand.CellBoundsModel.Core[this._CellStrand.LocationDimension,lCell];
				//do not make a sizer for NullDivider.
				if (!(lCell is NullDivider)){
					// if is parallel divider, check to see if we're at the end of the cell strand set.
					if (CellStrand.IsParallelDivider(lCell,this._CellStrand.LocationDimension)) {
						//only at or past the SoftSizer.Cell in the collection can the end be found.
						if (this._SoftSizer != null && i >= lSoftSizerIndex) {
							//found the 'start' divider.
							lContinue = this.SizeGreaterThan(lCell);
						}
					}
					else if (this._SoftSizer == null && this.SizeLessThanMinimum(lCell)){
						lNegativeAtomSizer = new NegativeAtomSizer(lCell,lIndex,this._CellStrand.CellBoundsModel,lSizeAtom,lLocationAtom);
						this._SoftSizer = lNegativeAtomSizer;
					}
					else if (this._SoftSizer != null && this._SoftSizer.Cell == lCell){
						lNegativeAtomSizer = this._SoftSizer;
					}
					else if (this.SizeMatches(lCell) && i >= lSoftSizerIndex){
						//found the 'start' divider.
						lContinue = true;
					}
					else if (this.SizeLessThanMinimum(lCell)){
						lNegativeAtomSizer = new NegativeAtomSizer(lCell,lIndex,this._CellStrand.CellBoundsModel,lSizeAtom,lLocationAtom);
						if (this._CellStrand.UseConstraints){
							// With constraints on, a sizer may not grow past the size it has now.
							lNegativeAtomSizer.HighConstraint = lSizeAtom.Value;
						}
					}
				}
				if (lNegativeAtomSizer != null){
					lNegativeAtomSizer.Initialize(this._CellStrand.Cells,this._CellStrand.LocationDimension,this._NegativeAtomShifterFlyweight);
					//the first cell in the cell strand becomes the SoftSizer, so it must be first in this collection.
					if (lNegativeAtomSizer == this._SoftSizer){
						// The soft sizer is always at index 0 of _Sizers, and the squeeze loops
						// depend on that order.
						this._Sizers.Insert(0,lNegativeAtomSizer);
					}
					else {
						this._Sizers.Add(lNegativeAtomSizer);
					}
				}
			} //end of cell strand divider loop
		}

		/// <summary>
		/// Scans cell strand for an initial gear. Can be a Glass or a normal square cell.
		/// </summary>
		/// <returns>NegativeAtomSizer if a Glass or cell found, null otherwise.</returns>
		private NegativeAtomSizer FindFirstGear() {
			NegativeAtomSizer lSoftSizer = null;
			Cell lGlass = null;
			Cell lSquare = null;
			// The scan stops at the first soft square cell. A soft divider (Glass) is used only if
			// no soft square cell is found.
			for (int i = 0;i < this._CellStrand.Cells.Count && lSquare == null; i++){
				Cell lCell = this._CellStrand.Cells[i];
				if (!CellStrand.IsParallelDivider(lCell,this._CellStrand.LocationDimension) && this.IsSoftCell(lCell)){
					if (CellStrand.IsDivider(lCell)){
						lGlass = lCell;
					}
					else {
						lSquare = lCell;
					}
				}
			}
			if (lSquare != null){
				SqueezeAtom lSizeAtom = this._CellStrand.CellBoundsModel.Core[this._CellStrand.SizeDimension,lSquare];
				SqueezeAtom lLocationAtom = this._CellStrand.CellBoundsModel.Core[this._CellStrand.LocationDimension,lSquare];
				lSoftSizer = new NegativeAtomSizer(lSquare,this._CellStrand.Cells.IndexOf(lSquare),this._CellStrand.CellBoundsModel,lSizeAtom,lLocationAtom);
			}
			else if (lGlass != null){
				SqueezeAtom lSizeAtom = this._CellStrand.CellBoundsModel.Core[this._CellStrand.SizeDimension,lGlass];
				SqueezeAtom lLocationAtom = this._CellStrand.CellBoundsModel.Core[this._CellStrand.LocationDimension,lGlass];
				lSoftSizer = new NegativeAtomSizer(lGlass,this._CellStrand.Cells.IndexOf(lGlass),this._CellStrand.CellBoundsModel,lSizeAtom,lLocationAtom);
			}
			return lSoftSizer;
		}

		/// <summary>
		/// Tests cells in cell strand for gears. Masters always have a Height that
		/// is less than or equal to the initial Gear.Height if this._Dimension is Width.
		/// </summary>
		private void FindMasterGears() {
			foreach (NegativeAtomSizer lSizer in this._Sizers){
				if (lSizer != this._SoftSizer){
					if (lSizer.SizeAtom.Dimension == AtomDimension.Width){
						// Master gears are sizers whose size is no greater than the soft sizer's.
						// Each one is hooked up so that its deflate or inflate can move the soft
						// role.
						if (lSizer.Cell.Bounds.Width <= this._SoftSizer.Cell.Bounds.Width){
							this._MasterGears.Add(lSizer);
							lSizer.Cell.Deflated += new CellDeflatedDelegate(this.SoftSizerCellDeflatedHandler);
							lSizer.Cell.BeforeInflated += new CellInflatedDelegate(this.SoftSizerCellBeforeInflatedHandler);
							lSizer.Cell.AfterInflated += new CellInflatedDelegate(this.SoftSizerCellAfterInflatedHandler);
						}
					}
					else if (lSizer.SizeAtom.Dimension == AtomDimension.Height){
						if (lSizer.Cell.Bounds.Height <= this._SoftSizer.Cell.Bounds.Height){
							this._MasterGears.Add(lSizer);
							lSizer.Cell.Deflated += new CellDeflatedDelegate(this.SoftSizerCellDeflatedHandler);
							lSizer.Cell.BeforeInflated += new CellInflatedDelegate(this.SoftSizerCellBeforeInflatedHandler);
							lSizer.Cell.AfterInflated += new CellInflatedDelegate(this.SoftSizerCellAfterInflatedHandler);
						}
					}
				}
			}
		}

		/// <summary>
		/// Given the SizeDimension of the cell strand, returns the perpendicular
		/// dimension. That is, for a CellStrand with SizeDimension Height this
		/// function returns Width.
		/// </summary>
		/// <returns>Perpendicular SizeDimension.</returns>
		private AtomDimension GetPerpendicularDimension() {
			AtomDimension lDimension;
			switch (this._CellStrand.SizeDimension) {
				case AtomDimension.Width:
					lDimension = AtomDimension.Height;
					break;
				case AtomDimension.Height:
					lDimension = AtomDimension.Width;
					break;
				// Any other dimension falls back to Width.
				default:
					lDimension = AtomDimension.Width;
					break;
			}
			return lDimension;
		}

		private bool SizeLessThanMinimum(Cell aCell) {
			AtomDimension lDimension = this.GetPerpendicularDimension();
			SqueezeAtom lAtom = this._CellStrand.CellBoundsModel.Core[lDimension,aCell];
			return (lAtom.Value <= this._MinimumSize);
		}

		private void UpShift() {
			// When a hard cell gives up the soft role, it is pinned at its current value so it
			// cannot grow again.
			if (this._CellStrand.UseConstraints && this.IsHardCell(this._SoftSizer.Cell)){
				this._SoftSizer.HighConstraint = this._SoftSizer.Atom.Value;
			}

			// _Gears must not be empty here, or indexing at 0 throws.
			this._SoftSizer = this._Gears[0];
			this._Gears.RemoveAt(0);
			if (this._CellStrand.UseConstraints){
				//reset HighConstraint of the new SoftSizer.
				this._SoftSizer.HighConstraint = 0;
			}
			this._Sizers.Remove(this._SoftSizer);
			// The new soft sizer is moved to the front, keeping it at index 0.
			this._Sizers.Insert(0,this._SoftSizer);
			this.TriggerSoftSizerSelected(this._SoftSizer);
		}

		private void DownShift(Cell aCell) {
			NegativeAtomSizer lMasterGear = this._MasterGears[aCell];
			this._Gears.Add(lMasterGear);
			// The master gear order is restored before UpShift picks the first gear.
			this._Gears.Sort(this._MasterGears);
			this.UpShift();
		}

		/// <summary>
		/// Checks if the 'Height' or 'Width' dimension of the parameter is 'Hard'.
		/// That is, Hard Cell values are 'N'.
		/// </summary>
		/// <param name="aCell">Cell to test for being hard.</param>
		/// <returns>True if the dmension in question is 'Hard'.</returns>
		private bool IsHardCell(Cell aCell) {
			return (this._CellStrand.SizeDimension == AtomDimension.Width && aCell.HardWidth ||
					this._CellStrand.SizeDimension == AtomDimension.Height && aCell.HardHeight);
		}

		/// <summary>
		/// Checks if the 'Height' or 'Width' dimension of the parameter is 'Soft'
		/// That is, Soft Cell values are 'Y'.
		/// </summary>
		/// <param name="aCell">Cell to test for Softness.</param>
		/// <returns>True if the dimension in question is 'Soft'.</returns>
		private bool IsSoftCell(Cell aCell) {
			return (this._CellStrand.SizeDimension == AtomDimension.Width && aCell.SoftWidth ||
					this._CellStrand.SizeDimension == AtomDimension.Height && aCell.SoftHeight);
		}

		/// <summary>
		/// Returns true if a divider cell is found that matches the 'SizeDimension' size of the 'aCell' parameter.
		/// For instance, if you pass a Cell instance whose Width = 64, and one of the ReferenceCells.Last is a
		/// MedMidDivider 11-12 with a Width = 64, this function returns true.
		/// </summary>
		/// <param name="aCell">Cell, used for comparison in loop.</param>
		/// <returns>True if descrepency is found.</returns>
		private bool SizeMatches(Cell aCell) {
			bool lMatches = false;
			// With constraints on this always returns false, so only the constraints limit the
			// strand.
			if (!this._CellStrand.UseConstraints){
				if (this._CellStrand.SizeDimension == AtomDimension.Width) {
					// Divider must be set before CreateAtoms when constraints are off, because its
					// bounds are read here.
					if (aCell.Bounds.Height == this._CellStrand.Divider.Bounds.Height) {
						lMatches = true;
					}
				}
				else if (this._CellStrand.SizeDimension == AtomDimension.Height) {
					if (aCell.Bounds.Width == this._CellStrand.Divider.Bounds.Width) {
						lMatches = true;
					}
				}
			}
			return lMatches;
		}

		private bool SizeGreaterThan(Cell aCell) {
			bool lMatches = false;
			if (!this._CellStrand.UseConstraints){
				if (this._CellStrand.SizeDimension == AtomDimension.Width) {
					if (aCell.Bounds.Height >= this._CellStrand.Divider.Bounds.Height) {
						lMatches = true;
					}
				}
				else if (this._CellStrand.SizeDimension == AtomDimension.Height) {
					if (aCell.Bounds.Width >= this._CellStrand.Divider.Bounds.Width) {
						lMatches = true;
					}
				}
			}
			return lMatches;
		}

		private void SoftSizerCellDeflatedHandler(Cell aCell,AtomDimension aAtomDimension) {
			if (this._CellStrand.SizeDimension == aAtomDimension) {
				if (this._SoftSizer.Cell == aCell) {
					// When the soft cell deflates, the role passes to the next gear. When any
					// other master deflates, it simply leaves the standby list.
					if (this._Gears.Count > 0){
						this.UpShift();
					}
				}
				else {
					NegativeAtomSizer lGear = this._Gears[aCell];
					this._Gears.Remove(lGear);
				}
			}
		}

		private void SoftSizerCellBeforeInflatedHandler(Cell aCell,AtomDimension aAtomDimension) {
			if (this._CellStrand.SizeDimension == aAtomDimension){
				// The current soft sizer goes back to standby before the inflating master takes
				// the role.
				if (this._SoftSizer.Cell != aCell){
					this._Gears.Add(this._SoftSizer);
				}
				this.DownShift(aCell);
			}
		}

		private void SoftSizerCellAfterInflatedHandler(Cell aCell,AtomDimension aAtomDimension) {
			if (this._CellStrand.SizeDimension == aAtomDimension) {
				if (this._CellStrand.UseConstraints) {
					//HighConstraint per AtomSizer needs to be reset
					NegativeAtomSizer lMasterGear = this._MasterGears[aCell];
					// The inflated master is capped at its new size.
					lMasterGear.HighConstraint = lMasterGear.Atom.Value;
				}
			}
		}

		#region Fields
		private NegativeBackCellStrand _CellStrand;
		private NegativeAtomSizer _SoftSizer;
		private NegativeAtomSizerCollection _Sizers;
		private NegativeAtomSizerCollection _Gears;
		private NegativeAtomSizerCollection _MasterGears;
		private NegativeAtomSizerSelectedDelegate _SoftSizerSelectedDelegate;
		private NegativeAtomShifterFlyweight _NegativeAtomShifterFlyweight;
		private int _MinimumSize;
		#endregion

		#region NegativeAtomSizerSelectedDelegate
		/// <summary>
		/// The NegativeBackCellStrandGearBox that was created as a side-effect of the gearing
		/// process encounters a SoftSizer change during the cell strand resizing process.
		/// </summary>
		public NegativeAtomSizer SoftSizer {
			get {return this._SoftSizer;}
		}

		/// <summary>
		/// Gets a collection of NegativeAtomSizer instances normally used by parent cell strand classes.
		/// </summary>
		public NegativeAtomSizerCollection Sizers {
			get {return this._Sizers;}
		}

		private void TriggerSoftSizerSelected(NegativeAtomSizer aNegativeAtomSizer) {
			if (this._SoftSizerSelectedDelegate != null){
				this._SoftSizerSelectedDelegate(aNegativeAtomSizer);
			}
		}

		/// <summary>
		/// The GearBox assigned a new SoftSizer.
		/// </summary>
		public event NegativeAtomSizerSelectedDelegate SoftSizerSelected {
			// Delegator handles adding and removing handlers, in place of the compiler's default
			// event code.
			add {this._SoftSizerSelectedDelegate = (NegativeAtomSizerSelectedDelegate)Delegator.Add(this._SoftSizerSelectedDelegate,value);}
			remove {this._SoftSizerSelectedDelegate = (NegativeAtomSizerSelectedDelegate)Delegator.Remove(this._SoftSizerSelectedDelegate,value);}
		}
		#endregion
	}
}
