/*
 * A strand that follows binders outward from a face cell, forking a copy at each extra binder, and
 * that sizes only its first cell through one PositiveAtomSizer. After CreateAtoms it listens to
 * that cell's size atom. When a change ends at zero it asks IFaceCellCollapse to collapse the
 * cell, and when it grows from zero it asks for an expand. Collapse, BeforeExpand and AfterExpand
 * keep the atom's entry in the model's collapse core in step.
 */
namespace quavono
{
	public class PositiveFaceCellStrand : CellStrand, ISqueezable, ICellBoundsListener
	{
		private Cell _FaceCell;
		private SqueezeAtom _SizeAtom;
		private PositiveAtomSizer _AtomSizer;
		private IFaceCellCollapse _IFaceCellCollapse;
		private bool _Removed;
		public PositiveFaceCellStrand(AtomDimension aDimension, Cell aCell, IntegerRange aRange) : base(aDimension, aCell, aRange)
		{}
		public override void Divide(ICellStrandDivisionCallback aICallback)
		{
			// The strand grows from its last cell. The first binder continues this strand, and
			// each other in-range binder forks a clone that is extended and divided recursively.
			Cell firstCell = Cells.Last;
			CellBinderCollection binders = firstCell.GetBinders(Dimension);
			if (binders.Count > 0)
			{
				Cell firstFar = binders[0].FarCell;
				binders.RemoveAt(0);
				foreach (CellBinder binder in binders)
				{
					if (CellInRange(binder.FarCell, Range))
					{
						CellStrand strand = CloneInPlace();
						strand.Cells.Add(binder.FarCell);
						if (aICallback != null)
						{
							aICallback.StrandCreated(strand);
						}
						strand.Divide(aICallback);
					}
				}
				// A NullDivider ends this strand, though clones may still be forked from the same
				// cell.
				if (CellInRange(firstFar, Range) && !(firstFar is NullDivider))
				{
					Cells.Add(firstFar);
					Divide(aICallback);
				}
			}
		}
		public override void CreateAtoms(CellBoundsModel aCellBoundsModel)
		{
			base.CreateAtoms(aCellBoundsModel);
			// Only the face cell is kept, and its one size atom replaces whatever the base
			// created.
			SizeAtoms.Clear();
			Cells.Truncate(1);
			_FaceCell = Cells[0];
			_SizeAtom = aCellBoundsModel.Core[SizeDimension, _FaceCell];
			SizeAtoms.Add(_SizeAtom);
			_SizeAtom.AddListener(this);
			_AtomSizer = new PositiveAtomSizer(_FaceCell, _FaceCell.ZOrder.Value, aCellBoundsModel, _SizeAtom);
		}
		public void Collapse()
		{
			if (!CellBoundsModel.CollapseCore.Contains(_SizeAtom.Dimension, _SizeAtom.Cell))
			{
				CellBoundsModel.CollapseCore.Add(_SizeAtom);
			}
		}
		public void BeforeExpand()
		{
			if (CellBoundsModel.CollapseCore.Contains(_SizeAtom.Dimension, _SizeAtom.Cell))
			{
				// This records that removal began, so AfterExpand finishes it only in that case.
				// BeforeExpand must therefore run before AfterExpand.
				_Removed = true;
				CellBoundsModel.CollapseCore.BeforeRemove(_SizeAtom);
			}
		}
		public void AfterExpand()
		{
			if (_Removed)
			{
				_Removed = false;
				CellBoundsModel.CollapseCore.AfterRemove(_SizeAtom);
			}
		}
		void ISqueezable.Start()
		{
			_AtomSizer.Start();
		}
		void ISqueezable.Squeeze(int aDelta)
		{
			// Each squeeze opens a fresh delta cycle before applying aDelta.
			_AtomSizer.StartDeltaCycle();
			_AtomSizer.Squeeze(aDelta);
		}
		void ISqueezable.End()
		{
			_AtomSizer.End();
		}
		void ISqueezable.Cancel()
		{
			_AtomSizer.Cancel();
		}
		public IFaceCellCollapse IFaceCellCollapse
		{
			get
			{
				return _IFaceCellCollapse;
			}
			set
			{
				_IFaceCellCollapse = value;
			}
		}
		void ICellBoundsListener.Start(Cell aCell, AtomDimension aDimension)
		{
		}
		void ICellBoundsListener.Change(Cell aCell, AtomDimension aDimension, int aDelta)
		{
		}
		void ICellBoundsListener.End(Cell aCell, AtomDimension aDimension)
		{
			// With an original value of 0 and a final value of 15, the else branch requests
			// Expand. A final value of 0 requests Collapse whatever the original was.
			if (_SizeAtom.Value == 0)
			{
				if (_IFaceCellCollapse != null)
				{
					_IFaceCellCollapse.Collapse(this, _FaceCell);
				}
			}
			else if (_SizeAtom.OriginalValue == 0 && _SizeAtom.Value != 0)
			{
				if (_IFaceCellCollapse != null)
				{
					_IFaceCellCollapse.Expand(this, _FaceCell);
				}
			}
		}
		void ICellBoundsListener.Cancel(Cell aCell, AtomDimension aDimension)
		{
		}
		/// <summary>
		/// Zap reacts the same way as End.
		/// </summary>
		void ICellBoundsListener.Zap(Cell aCell, AtomDimension aDimension, int aDelta)
		{
			if (_SizeAtom.Value == 0)
			{
				if (_IFaceCellCollapse != null)
				{
					_IFaceCellCollapse.Collapse(this, _FaceCell);
				}
			}
			else if (_SizeAtom.OriginalValue == 0 && _SizeAtom.Value != 0)
			{
				if (_IFaceCellCollapse != null)
				{
					_IFaceCellCollapse.Expand(this, _FaceCell);
				}
			}
		}
		Cell ICellBoundsListener.Cell
		{
			get
			{
				return _FaceCell;
			}
		}
		AtomDimension ICellBoundsListener.Dimension
		{
			get
			{
				return _SizeAtom.Dimension;
			}
		}
	}
}
