/*
 * Chooses which cell in a back cell strand absorbs size changes, called the soft sizer, and
 * switches to another cell as cells deflate and inflate. The constructor picks a first soft cell,
 * builds the ordered sizer list, then collects master gears: the soft sizer plus every sizer no
 * larger than it. The remaining master gears form the queue of replacements. Deflate and inflate
 * events from those cells shift the soft role up or down that queue and raise SoftSizerSelected.
 */
namespace quavono
{
	public class PositiveBackCellStrandGearBox
	{
		private PositiveBackCellStrand _CellStrand;
		private PositiveAtomSizer _SoftSizer;
		private PositiveAtomSizerCollection _Sizers;
		private PositiveAtomSizerCollection _Gears;
		private PositiveAtomSizerCollection _MasterGears;
		private PositiveAtomSizerSelectedDelegate _SoftSizerSelectedDelegate;
		private PositiveAtomShifterFlyweight _PositiveAtomShifterFlyweight;
		public PositiveBackCellStrandGearBox(PositiveBackCellStrand aCellStrand)
		{
			_CellStrand = aCellStrand;
			_Sizers = new PositiveAtomSizerCollection();
			_MasterGears = new PositiveAtomSizerCollection();
			_PositiveAtomShifterFlyweight = new PositiveAtomShifterFlyweight();
			_SoftSizer = FindFirstGear();
			CreateSizers();
			if (_SoftSizer != null)
			{
				FindMasterGears();
				if (_MasterGears.Count > 0)
				{
					_MasterGears.Insert(0, _SoftSizer);
					_SoftSizer.Cell.Deflated += new CellDeflatedDelegate(SoftSizerCellDeflatedHandler);
					_SoftSizer.Cell.BeforeInflated += new CellInflatedDelegate(SoftSizerCellBeforeInflatedHandler);
					_SoftSizer.Cell.AfterInflated += new CellInflatedDelegate(SoftSizerCellAfterInflatedHandler);
					// Gears holds every master gear except the current soft sizer, kept in master
					// order. If no master gear is found, it is never created and no events are
					// hooked.
					_Gears = _MasterGears.Clone();
					_Gears.Remove(_SoftSizer);
				}
			}
		}
		/// <summary>
		/// Walks the strand in order. The soft sizer goes first in Sizers and the other cells
		/// follow. Once at or past the soft cell, the walk stops at a parallel divider at least as
		/// large as the strand divider, or at a cell matching its cross size. When constraints are
		/// on, neither test can stop the walk.
		/// </summary>
		private void CreateSizers()
		{
			int first = -1;
			if (_SoftSizer != null)
			{
				first = _CellStrand.Cells.IndexOf(_SoftSizer.Cell);
			}
			bool stop = false;
			for (int i = 0; i < _CellStrand.Cells.Count && !stop; i++)
			{
				Cell cell = _CellStrand.Cells[i];
				PositiveAtomSizer sizer = null;
				// This is normally i. It differs only if a cell appears twice, since IndexOf
				// returns the first position.
				int zIndex = _CellStrand.Cells.IndexOf(cell);
				SqueezeAtom atom = _CellStrand.CellBoundsModel.Core[_CellStrand.SizeDimension, cell];
				if (!(cell is NullDivider))
				{
					if (CellStrand.IsParallelDivider(cell, _CellStrand.LocationDimension))
					{
						if (_SoftSizer != null && i >= first)
						{
							// For a strand sized by width with a divider 40 high, a parallel
							// divider 40 or more high ends the walk.
							stop = SizeGreaterThan(cell);
						}
					}
					else if (_SoftSizer == null)
					{
						sizer = new PositiveAtomSizer(cell, zIndex, _CellStrand.CellBoundsModel, atom);
						_SoftSizer = sizer;
					}
					else if (_SoftSizer.Cell == cell)
					{
						sizer = _SoftSizer;
					}
					else if (SizeMatches(cell) && i >= first)
					{
						stop = true;
					}
					else
					{
						sizer = new PositiveAtomSizer(cell, zIndex, _CellStrand.CellBoundsModel, atom);
						if (_CellStrand.UseConstraints)
						{
							// Under constraints, a non-soft cell is capped at its current size so
							// that only the soft sizer grows.
							sizer.HighConstraint = atom.Value;
						}
					}
				}
				if (sizer != null)
				{
					sizer.Initialize(_CellStrand.Cells, _CellStrand.LocationDimension, _PositiveAtomShifterFlyweight);
					if (sizer == _SoftSizer)
					{
						_Sizers.Insert(0, sizer);
					}
					else
					{
						_Sizers.Add(sizer);
					}
				}
			}
		}
		/// <summary>
		/// Returns a sizer for the first soft cell that is neither a parallel divider nor a
		/// divider. Soft dividers are only remembered as a fallback. Because each one overwrites
		/// the last, the fallback is the last soft divider seen, and it is used only when no plain
		/// soft cell exists.
		/// </summary>
		private PositiveAtomSizer FindFirstGear()
		{
			PositiveAtomSizer firstPositiveAtomSizer = null;
			Cell cell = null;
			Cell firstCommonDivider = null;
			for (int i = 0; i < _CellStrand.Cells.Count && cell == null; i++)
			{
				Cell findCell = _CellStrand.Cells[i];
				if (!CellStrand.IsParallelDivider(findCell, _CellStrand.LocationDimension) && IsSoftCell(findCell))
				{
					if (CellStrand.IsDivider(findCell))
					{
						firstCommonDivider = findCell;
					}
					else
					{
						cell = findCell;
					}
				}
			}
			if (cell != null)
			{
				SqueezeAtom sizeAtom = _CellStrand.CellBoundsModel.Core[_CellStrand.SizeDimension, cell];
				firstPositiveAtomSizer = new PositiveAtomSizer(cell, _CellStrand.Cells.IndexOf(cell), _CellStrand.CellBoundsModel, sizeAtom);
			}
			else if (firstCommonDivider != null)
			{
				SqueezeAtom sizeAtom = _CellStrand.CellBoundsModel.Core[_CellStrand.SizeDimension, firstCommonDivider];
				firstPositiveAtomSizer = new PositiveAtomSizer(firstCommonDivider, _CellStrand.Cells.IndexOf(firstCommonDivider), _CellStrand.CellBoundsModel, sizeAtom);
			}
			return firstPositiveAtomSizer;
		}
		/// <summary>
		/// A sizer qualifies when its cell is no larger than the soft cell in its own atom
		/// dimension. For example, widths of 30 and 50 against a soft width of 40 admit only the
		/// 30.
		/// </summary>
		private void FindMasterGears()
		{
			foreach (PositiveAtomSizer sizer in _Sizers)
			{
				if (sizer != _SoftSizer)
				{
					if (sizer.SizeAtom.Dimension == AtomDimension.Width)
					{
						if (sizer.Cell.Bounds.Width <= _SoftSizer.Cell.Bounds.Width)
						{
							_MasterGears.Add(sizer);
							sizer.Cell.Deflated += new CellDeflatedDelegate(SoftSizerCellDeflatedHandler);
							sizer.Cell.BeforeInflated += new CellInflatedDelegate(SoftSizerCellBeforeInflatedHandler);
							sizer.Cell.AfterInflated += new CellInflatedDelegate(SoftSizerCellAfterInflatedHandler);
						}
					}
					else if (sizer.SizeAtom.Dimension == AtomDimension.Height)
					{
						if (sizer.Cell.Bounds.Height <= _SoftSizer.Cell.Bounds.Height)
						{
							_MasterGears.Add(sizer);
							sizer.Cell.Deflated += new CellDeflatedDelegate(SoftSizerCellDeflatedHandler);
							sizer.Cell.BeforeInflated += new CellInflatedDelegate(SoftSizerCellBeforeInflatedHandler);
							sizer.Cell.AfterInflated += new CellInflatedDelegate(SoftSizerCellAfterInflatedHandler);
						}
					}
				}
			}
		}
		/// <summary>
		/// The outgoing soft cell is pinned at its current value only if it is hard in the size
		/// dimension. The next gear is taken from the front of the queue, unpinned under
		/// constraints, and moved to the front of Sizers before listeners are told.
		/// </summary>
		private void UpShift()
		{
			// This requires at least one entry in _Gears, which the deflate handler checks and
			// DownShift guarantees.
			if (_CellStrand.UseConstraints && IsHardCell(_SoftSizer.Cell))
			{
				_SoftSizer.HighConstraint = _SoftSizer.Atom.Value;
			}
			_SoftSizer = _Gears[0];
			_Gears.RemoveAt(0);
			if (_CellStrand.UseConstraints)
			{
				_SoftSizer.HighConstraint = 0;
			}
			_Sizers.Remove(_SoftSizer);
			_Sizers.Insert(0, _SoftSizer);
			TriggerSoftSizerSelected(_SoftSizer);
		}
		private void DownShift(Cell aCell)
		{
			PositiveAtomSizer downShiftGear = _MasterGears[aCell];
			_Gears.Add(downShiftGear);
			// Re-sorting by master order before UpShift means the re-added cell becomes soft only
			// if it comes earliest among the waiting gears.
			_Gears.Sort(_MasterGears);
			UpShift();
		}
		private bool IsHardCell(Cell aCell)
		{
			return _CellStrand.SizeDimension == AtomDimension.Width && aCell.HardWidth || _CellStrand.SizeDimension == AtomDimension.Height && aCell.HardHeight;
		}
		private bool IsSoftCell(Cell aCell)
		{
			return _CellStrand.SizeDimension == AtomDimension.Width && aCell.SoftWidth || _CellStrand.SizeDimension == AtomDimension.Height && aCell.SoftHeight;
		}
		/// <summary>
		/// Only applies without constraints. It compares the cell's extent across the size
		/// dimension with the strand divider's, for example height against height when sizing by
		/// width.
		/// </summary>
		private bool SizeMatches(Cell aCell)
		{
			bool also = false;
			if (!_CellStrand.UseConstraints)
			{
				if (_CellStrand.SizeDimension == AtomDimension.Width)
				{
					if (aCell.Bounds.Height == _CellStrand.Divider.Bounds.Height)
					{
						also = true;
					}
				}
				else if (_CellStrand.SizeDimension == AtomDimension.Height)
				{
					if (aCell.Bounds.Width == _CellStrand.Divider.Bounds.Width)
					{
						also = true;
					}
				}
			}
			return also;
		}
		private bool SizeGreaterThan(Cell aCell)
		{
			bool also = false;
			if (!_CellStrand.UseConstraints)
			{
				if (_CellStrand.SizeDimension == AtomDimension.Width)
				{
					if (aCell.Bounds.Height >= _CellStrand.Divider.Bounds.Height)
					{
						also = true;
					}
				}
				else if (_CellStrand.SizeDimension == AtomDimension.Height)
				{
					if (aCell.Bounds.Width >= _CellStrand.Divider.Bounds.Width)
					{
						also = true;
					}
				}
			}
			return also;
		}
		/// <summary>
		/// Events for the other dimension are ignored. A deflating soft cell hands over to the next
		/// gear when one waits, and any other deflating master gear is dropped from the queue.
		/// </summary>
		private void SoftSizerCellDeflatedHandler(Cell aCell, AtomDimension aAtomDimension)
		{
			if (_CellStrand.SizeDimension == aAtomDimension)
			{
				if (_SoftSizer.Cell == aCell)
				{
					if (_Gears.Count > 0)
					{
						UpShift();
					}
				}
				else
				{
					PositiveAtomSizer removeFromGears = _Gears[aCell];
					_Gears.Remove(removeFromGears);
				}
			}
		}
		private void SoftSizerCellBeforeInflatedHandler(Cell aCell, AtomDimension aAtomDimension)
		{
			if (_CellStrand.SizeDimension == aAtomDimension)
			{
				// The current soft sizer goes back into the queue so that the sort in DownShift
				// can compare it with the inflating cell.
				if (_SoftSizer.Cell != aCell)
				{
					_Gears.Add(_SoftSizer);
				}
				DownShift(aCell);
			}
		}
		private void SoftSizerCellAfterInflatedHandler(Cell aCell, AtomDimension aAtomDimension)
		{
			// Under constraints, an inflated cell is capped at its new size.
			if (_CellStrand.SizeDimension == aAtomDimension && _CellStrand.UseConstraints)
			{
				PositiveAtomSizer atomSizer = _MasterGears[aCell];
				atomSizer.HighConstraint = atomSizer.Atom.Value;
			}
		}
		public PositiveAtomSizer SoftSizer
		{
			get
			{
				return _SoftSizer;
			}
		}
		public PositiveAtomSizerCollection Sizers
		{
			get
			{
				return _Sizers;
			}
		}
		private void TriggerSoftSizerSelected(PositiveAtomSizer aPositiveAtomSizer)
		{
			if (_SoftSizerSelectedDelegate != null)
			{
				_SoftSizerSelectedDelegate(aPositiveAtomSizer);
			}
		}
		public event PositiveAtomSizerSelectedDelegate SoftSizerSelected
		{
			add
			{
				// Handlers are combined through Delegator and called together by
				// TriggerSoftSizerSelected, which does nothing when none are attached.
				_SoftSizerSelectedDelegate = (PositiveAtomSizerSelectedDelegate) Delegator.Add(_SoftSizerSelectedDelegate, value);
			}
			remove
			{
				_SoftSizerSelectedDelegate = (PositiveAtomSizerSelectedDelegate) Delegator.Remove(_SoftSizerSelectedDelegate, value);
			}
		}
	}
}
