/*
 * Changes one cell's size atom and moves the cells that come before it in the cell list, using one
 * shifter per earlier cell. Initialize must run first to build those shifters. Start,
 * StartDeltaCycle, Squeeze, End and Cancel are forwarded to the shifters and to the size atom. As
 * a bounds listener of its own atom, it lowers HighConstraint to the current size after a change
 * ends, except during form resizing.
 */
using System;

namespace quavono
{
	public class PositiveAtomSizer : AtomChanger, ICellBoundsListener
	{
		private PositiveAtomShifterCollection _Shifters;

		public PositiveAtomSizer(Cell aCell, int aCellIndex, CellBoundsModel aCellBoundsModel, SqueezeAtom aSizeAtom) : base(aCell, aCellIndex, aCellBoundsModel, aSizeAtom)
		{
			_Shifters = new PositiveAtomShifterCollection();
			SizeAtom.AddListener(this);
		}

		public void Initialize(CellCollection aCells, AtomDimension aLocationDimension, IPositiveAtomShifterFactory aIPositiveAtomShifterFactory)
		{
			CreateShifters(aCells, aLocationDimension, aIPositiveAtomShifterFactory);
		}

		private void CreateShifters(CellCollection aCells, AtomDimension aLocationDimension, IPositiveAtomShifterFactory aIPositiveAtomShifterFactory)
		{
			// Covers every cell whose index is below this cell's. For example, CellIndex 3 gives
			// shifters for cells 0, 1 and 2.
			for(int i = 0; i < this.CellIndex; i++)
			{
				Cell iCell = aCells[i];
				SqueezeAtom locationAtom = CellBoundsModel.Core[aLocationDimension, iCell];
				PositiveAtomShifter shifter = aIPositiveAtomShifterFactory.CreateShifter(locationAtom, iCell, aCells.IndexOf(iCell), CellBoundsModel);
				// With a shared factory the same shifter may be returned again, and it is
				// initialized again on each return.
				shifter.Initialize(aCells);
				_Shifters.Add(shifter);
			}
		}

		public void StartDeltaCycle()
		{
			foreach(PositiveAtomShifter shifter in _Shifters)
			{
				shifter.StartDeltaCycle();
			}
		}

		public void Start()
		{
			// Shifters start before the size atom. End and Cancel follow the same order.
			foreach(PositiveAtomShifter shifter in _Shifters)
			{
				shifter.Start();
			}
			((ISqueezable) SizeAtom).Start();
		}
		
		public void Squeeze(int aDelta)
		{
			// A cell that is collapsed in this size dimension is not resized at all.
			if(!CellBoundsModel.CollapseCore.Contains(SizeAtom.SizeDimension, Cell))
			{
				SizeAtom.Value = Constrain(aDelta);
				foreach(PositiveAtomShifter shifter in _Shifters)
				{
					// Runs after the new value is set, so each shifter moves by the delta the atom
					// actually absorbed.
					shifter.Squeeze(SizeAtom.AbsorbedDelta);
				}
			}
		}

		public void End()
		{
			foreach(PositiveAtomShifter shifter in _Shifters)
			{
				shifter.End();
			}
			((ISqueezable) SizeAtom).End();		
		}
		
		public void Cancel()
		{
			foreach(PositiveAtomShifter shifter in _Shifters)
			{
				shifter.Cancel();
			}
			((ISqueezable) SizeAtom).Cancel();		
		}

		public SqueezeAtom SizeAtom
		{
			get
			{
				return Atom;
			}
		}
		
		#region ICellBoundsListener Members

		void ICellBoundsListener.Start(Cell aCell, AtomDimension aDimension)
		{
		}

		void ICellBoundsListener.Change(Cell aCell, AtomDimension aDimension, int aDelta)
		{
		}

		void ICellBoundsListener.End(Cell aCell, AtomDimension aDimension)
		{
			// Skipped while the form is resizing, when no high constraint is set (0), or when the
			// size is not positive. For example, a HighConstraint of 200 and a value of 150 give a
			// HighConstraint of 150.
			if(!CellBoundsModel.FormResizing && HighConstraint != 0 && SizeAtom.Value > 0) 
			{
				HighConstraint = SizeAtom.Value;
			}
		}

		void ICellBoundsListener.Cancel(Cell aCell, AtomDimension aDimension)
		{
		}

		void ICellBoundsListener.Zap(Cell aCell, AtomDimension aDimension, int aDelta)
		{
			if(!CellBoundsModel.FormResizing && HighConstraint != 0 && SizeAtom.Value > 0) 
			{
				HighConstraint = SizeAtom.Value;
			}
		}

		Cell ICellBoundsListener.Cell
		{
			get 
			{
				return Cell;
			}
		}
		
		AtomDimension ICellBoundsListener.Dimension
		{
			get 
			{
				return SizeAtom.Dimension;
			}
		}
		
		#endregion
	}
}
