using quavono;
using System;

namespace quavono
{
	/// <summary>
	/// When its cell's size atom shrinks by some amount, the cell's own location and the location
	/// of every cell before it move by the same amount in the opposite direction. This keeps the
	/// neighbouring edges together.
	/// </summary>
	public class NegativeAtomSizer : AtomChanger, ICellBoundsListener
	{
		private NegativeAtomShifterCollection _Shifters;
		private NegativeAtomShifter _LocationShifter;

		public NegativeAtomSizer(Cell aCell, int aCellIndex, CellBoundsModel aCellBoundsModel, SqueezeAtom aSizeAtom, SqueezeAtom aLocationAtom) : base(aCell, aCellIndex, aCellBoundsModel, aSizeAtom)
		{
			this._Shifters = new NegativeAtomShifterCollection();
			this.SizeAtom.AddListener(this);
		}		

		/// <summary>
		/// This overload also creates shifters for every earlier cell, taking shared ones from the
		/// factory. The other overload shifts only this cell.
		/// </summary>
		public void Initialize(CellCollection aCells, AtomDimension aLocationDimension, INegativeAtomShifterFactory aINegativeAtomShifterFactory)
		{
			CreateShifters(aCells, aLocationDimension, aINegativeAtomShifterFactory);
		}

		public void Initialize(CellCollection aCells, AtomDimension aLocationDimension)
		{
			CreateLocationShifter(aCells, aLocationDimension);
		}

		private void CreateLocationShifter(CellCollection aCells, AtomDimension aLocationDimension)
		{
			SqueezeAtom theLocationAtom = this.CellBoundsModel.Core[aLocationDimension, this.Cell];
			this._LocationShifter = new NegativeAtomShifter(this.Cell, this.CellIndex, this.CellBoundsModel, theLocationAtom);
			this._LocationShifter.Initialize(aCells);
		}

		private void CreateShifters(CellCollection aCells, AtomDimension aLocationDimension, INegativeAtomShifterFactory aINegativeAtomShifterFactory)
		{
			SqueezeAtom theLocationAtom = this.CellBoundsModel.Core[aLocationDimension, this.Cell];
			this._LocationShifter = aINegativeAtomShifterFactory.CreateShifter(theLocationAtom, this.Cell, this.CellIndex, this.CellBoundsModel);
			this._LocationShifter.Initialize(aCells);

			// Only cells before this one in the list are shifted. Cells after it keep their
			// location.
			for (int theIndex = 0; theIndex < this.CellIndex; theIndex ++)
			{
				Cell theCell = aCells[theIndex];
				
				theLocationAtom = this.CellBoundsModel.Core[aLocationDimension, theCell];

				NegativeAtomShifter theNegativeAtomShifter = aINegativeAtomShifterFactory.CreateShifter(theLocationAtom, theCell,  aCells.IndexOf(theCell), this.CellBoundsModel);
				theNegativeAtomShifter.Initialize(aCells);
				this._Shifters.Add(theNegativeAtomShifter);
			}
		}
   
		public void StartDeltaCycle()
		{
			this._LocationShifter.StartDeltaCycle();
			
			foreach (NegativeAtomShifter theNegativeAtomShifter in this._Shifters)
			{
				theNegativeAtomShifter.StartDeltaCycle();
			}
		}

		/// <summary>
		/// The shifters are started before the size atom.
		/// </summary>
		public void Start()
		{
			this._LocationShifter.Start();

			foreach (NegativeAtomShifter theNegativeAtomShifter in this._Shifters)
			{
				theNegativeAtomShifter.Start();
			}
 
			((ISqueezable) SizeAtom).Start();
		}

		/// <summary>
		/// The delta is negated so that a positive drag shrinks the size. The shifters then move by
		/// the amount the atom actually took in, not the amount asked for.
		/// </summary>
		public void Squeeze(int aDelta)
		{	
			/* Don't squeeze when dimension of size atom is collapsed and there is a cell at the location of the 
			 * negative atom sizer and an adjacent cell that is collapsed after it 
			 * Example: when slim only and slim screen width < width of quavono menu bar */ 
			if (!this.CellBoundsModel.CollapseCore.Contains(this.SizeAtom.SizeDimension, this.Cell))
			{
				// since SqueezeAtom limits the squeeze to only what is available in this case we're negating it first
				this.SizeAtom.Value = this.Constrain(-aDelta);

				// AbsorbedDelta is read after the size has been set, so it shows what the
				// constraint allowed through.
				this._LocationShifter.Squeeze(-this.SizeAtom.AbsorbedDelta);

				foreach (NegativeAtomShifter theNegativeAtomShifter in this._Shifters)
				{
					theNegativeAtomShifter.Squeeze(-this.SizeAtom.AbsorbedDelta);
				}
			}
		}

		/// <summary>
		/// Ending runs in the order of the earlier shifters, then the size atom, then this cell's
		/// own location shifter. Cancel uses the same order.
		/// </summary>
		public void End()
		{
			foreach (NegativeAtomShifter theNegativeAtomShifter in this._Shifters)
			{
				theNegativeAtomShifter.End();
			}
 
			((ISqueezable) this.SizeAtom).End();
			this._LocationShifter.End();
		}

		public void Cancel()
		{
			foreach (NegativeAtomShifter theNegativeAtomShifter in this._Shifters)
			{
				theNegativeAtomShifter.Cancel();
			}

			((ISqueezable) this.SizeAtom).Cancel();
			this._LocationShifter.Cancel();
		}

		public SqueezeAtom SizeAtom{ get {return (SqueezeAtom) this.Atom; } }

		/* We need to be notified of when the we need to change our high constraint in our case based on the width of the 
		 * menubar labels in conjunction with the size of the screen when it changes (forced by quavono form and some hard-wired class)) */
		void ICellBoundsListener.Start(Cell aCell, AtomDimension aDimension){}
		void ICellBoundsListener.Change(Cell aCell, AtomDimension aDimension, int aDelta){}
	
		/// <summary>
		/// When an ordinary drag ends with a non-zero size, that size becomes the new maximum. This
		/// is skipped during form resizing and when no maximum is set, since 0 means unlimited.
		/// </summary>
		void ICellBoundsListener.End(Cell aCell, AtomDimension aDimension)
		{
			if (!this.CellBoundsModel.FormResizing && this.HighConstraint != 0 && this.SizeAtom.Value > 0)
			{
				/* new max size is what we end up at */
				this.HighConstraint = this.SizeAtom.Value;
			}
		}

		void ICellBoundsListener.Cancel(Cell aCell, AtomDimension aDimension){}
		
		/// <summary>
		/// Applies the same maximum update as End, for changes that are made all at once.
		/// </summary>
		void ICellBoundsListener.Zap(Cell aCell, AtomDimension aDimension, int aDelta)
		{
			if (!this.CellBoundsModel.FormResizing && this.HighConstraint != 0 && this.SizeAtom.Value > 0)
			{
				/* new max size is what we end up at */ 
				this.HighConstraint = this.SizeAtom.Value;
			}
		}

		Cell ICellBoundsListener.Cell{ get{ return this.Cell;}}
		AtomDimension ICellBoundsListener.Dimension{ get{ return this.SizeAtom.Dimension;}}
	}

}
