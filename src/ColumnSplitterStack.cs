/*
 * Provides a splitter that stands in for two neighbouring splitters at one position: the left one
 * is optional, the right one is required. Push takes both out of the collection and the model and
 * puts the stack in their slot, pointing both columns at it. When a drag starts, its direction
 * picks which column is resized. If a rightward drag leaves the right column wider than zero, Pop
 * hands control back to the right splitter and removes the stack. Stacks can nest, so HasColumn
 * and ClearControls recurse into child stacks.
 */
using System;

namespace quavono
{
	public class ColumnSplitterStack : ColumnSplitter, IColumnWidener
	{
		private ColumnSplitter _LeftSplitter;
		private ColumnSplitter _RightSplitter;
		private ColumnSplitterCollection _Splitters;
		private PoppedDelegate _PoppedDelegate;

		/// <summary>
		/// Takes the model from the right splitter, so that argument must be non-null; the stack's
		/// own column comes from the left splitter when one exists.
		/// </summary>
		public static ColumnSplitterStack Fuse(ColumnSplitter aLeftSplitter, ColumnSplitter aRightSplitter)
		{
			ColumnSplitterModel aColumnSplitterModel = aRightSplitter.ColumnSplitterModel;
			MatrixColumn aMatrixColumn;
			if (aLeftSplitter != null)
			{
				aMatrixColumn = aLeftSplitter.MatrixColumn;
			}
			else
			{
				aMatrixColumn = aRightSplitter.MatrixColumn;
			}
			return new ColumnSplitterStack(aMatrixColumn, aColumnSplitterModel, aLeftSplitter, aRightSplitter);
		}

		/// <summary>
		/// Takes the left splitter's bounds if present, replaces both splitters through Push, and
		/// only then points their columns at this stack.
		/// </summary>
		public ColumnSplitterStack(MatrixColumn aColumn, ColumnSplitterModel aColumnSplitterModel, ColumnSplitter aLeftSplitter, ColumnSplitter aRightSplitter) : base(aColumn, aColumnSplitterModel)
		{
			this._Splitters = aColumnSplitterModel.Splitters;
			this._LeftSplitter = aLeftSplitter;
			this._RightSplitter = aRightSplitter;
			if (_LeftSplitter != null)
			{
				Bounds = _LeftSplitter.Bounds;
			}
			else
			{
				Bounds = _RightSplitter.Bounds;
			}
			EffectiveWidth = ColumnSplitter.DefaultWidth;
			Push();
			if (_LeftSplitter != null)
			{
				_LeftSplitter.MatrixColumn.ColumnSplitter = this;
			}
			if (_RightSplitter != null)
			{
				_RightSplitter.MatrixColumn.ColumnSplitter = this;
			}
		}

		/// <summary>
		/// Reattaches a splitter at the stack's z-order and inserts it at the stack's index, so it
		/// sits just ahead of the stack and IndexOf finds it before the stack for its own column.
		/// It also registers the splitter with the model and places it at its column's right edge.
		/// </summary>
		private void ActivateSplitter(ColumnSplitter aSplitter)
		{
			aSplitter.Parent = Parent;
			aSplitter.ZOrder.Value = this.ZOrder.Value;
			aSplitter.EffectiveWidth = ColumnSplitter.DefaultWidth;
			int index = _Splitters.IndexOf(this);
			_Splitters.Insert(index, aSplitter);
			ColumnSplitterModel.AddListener(aSplitter);
			aSplitter.Bounds.Left = aSplitter.MatrixColumn.Left + aSplitter.MatrixColumn.Width;
		}

		/// <summary>
		/// Collection Remove and model RemoveListener both throw if the splitter is not currently
		/// registered there.
		/// </summary>
		private void DeactivateSplitter(ColumnSplitter aSplitter)
		{
			aSplitter.Parent = null;
			aSplitter.EffectiveWidth = 0;
			_Splitters.Remove(aSplitter);
			ColumnSplitterModel.RemoveListener(aSplitter);
		}

		/// <summary>
		/// The left splitter is reactivated on a rightward start, so it stays in place while the
		/// stack moves; that also makes IsExpanding true.
		/// </summary>
		protected override void DragStart()
		{
			SetOriginalLeft(Bounds.Left);
			// The direction of the first movement picks the column: right drags the right column
			// open, anything else the left one when there is one.
			if (Dragger.DragDelta.X > 0 || _LeftSplitter == null)
			{
				DragColumn = _RightSplitter.MatrixColumn;
			}
			else
			{
				DragColumn = _LeftSplitter.MatrixColumn;
			}
			if (Dragger.DragDelta.X > 0 && _LeftSplitter != null)
			{
				ActivateSplitter(_LeftSplitter);
			}
			base.DragStart();
		}

		/// <summary>
		/// Runs after the cycle has ended. A right column opened past zero pops the stack;
		/// otherwise the left splitter reactivated at start is removed again.
		/// </summary>
		protected override void DragEnd()
		{
			base.DragEnd();
			if (DragColumn == _RightSplitter.MatrixColumn)
			{
				if (DragColumn.Width > 0)
				{
					Pop();
				}
				else if (_LeftSplitter != null)
				{
					DeactivateSplitter(_LeftSplitter);
				}
			}
		}

		/// <summary>
		/// Takes parent, z-order and collection index from the left splitter if present, else the
		/// right, so the stack occupies that slot. It also inherits the right splitter's original
		/// width.
		/// </summary>
		private void Push()
		{
			Control parent;
			int zOrderValue;
			int index;
			if (_LeftSplitter != null)
			{
				parent = _LeftSplitter.Parent;
				zOrderValue = _LeftSplitter.ZOrder.Value;
				index = _Splitters.IndexOf(_LeftSplitter);
				DeactivateSplitter(_LeftSplitter);
			}
			else
			{
				parent = _RightSplitter.Parent;
				zOrderValue = _RightSplitter.ZOrder.Value;
				index = _Splitters.IndexOf(_RightSplitter);
			}
			DeactivateSplitter(_RightSplitter);
			SetOriginalColumnWidth(_RightSplitter.OriginalColumnWidth);
			Parent = parent;
			this.ZOrder.Value = zOrderValue;
			_Splitters.Insert(index, this);
		}

		/// <summary>
		/// The right splitter is reactivated, inherits this stack's original width and left, and
		/// its column points back to it; the stack leaves the parent and collection before Popped
		/// fires.
		/// </summary>
		private void Pop()
		{
			ActivateSplitter(_RightSplitter);
			Parent = null;
			EffectiveWidth = 0;
			_Splitters.Remove(this);
			if (_LeftSplitter != null)
			{
				_LeftSplitter.MatrixColumn.ColumnSplitter = _LeftSplitter;
			}
			if (_RightSplitter != null)
			{
				_RightSplitter.MatrixColumn.ColumnSplitter = _RightSplitter;
				_RightSplitter.SetOriginalColumnWidth(OriginalColumnWidth);
				_RightSplitter.SetOriginalLeft(OriginalLeft);
			}
			TriggerPopped(this);
		}

		/// <summary>
		/// Unregisters both held splitters recursively; RemoveListener throws for any that is not
		/// registered.
		/// </summary>
		public void ClearControls()
		{
			if (_LeftSplitter != null)
			{
				ColumnSplitterModel.RemoveListener(_LeftSplitter);
				if (_LeftSplitter is ColumnSplitterStack)
				{
					((ColumnSplitterStack)_LeftSplitter).ClearControls();
				}
			}
			ColumnSplitterModel.RemoveListener(_RightSplitter);
			if (_RightSplitter is ColumnSplitterStack)
			{
				((ColumnSplitterStack)_RightSplitter).ClearControls();
			}
		}

		/// <summary>
		/// Checks direct columns first, right then left, then searches nested stacks left before
		/// right.
		/// </summary>
		public bool HasColumn(MatrixColumn aMatrixColumn)
		{
			bool result = false;
			if (!result && aMatrixColumn == _RightSplitter.MatrixColumn)
			{
				result = true;
			}
			if (!result && _LeftSplitter != null && aMatrixColumn == _LeftSplitter.MatrixColumn)
			{
				result = true;
			}
			if (!result && _LeftSplitter is ColumnSplitterStack)
			{
				result = ((ColumnSplitterStack)_LeftSplitter).HasColumn(aMatrixColumn);
			}
			if (!result && _RightSplitter is ColumnSplitterStack)
			{
				result = ((ColumnSplitterStack)_RightSplitter).HasColumn(aMatrixColumn);
			}
			return result;
		}

		/// <summary>
		/// True while the left splitter is attached to a parent, which happens from a rightward
		/// DragStart until it is deactivated.
		/// </summary>
		public bool IsExpanding
		{
			get
			{
				return _LeftSplitter != null && _LeftSplitter.Parent != null;
			}
		}

		public event PoppedDelegate Popped
		{
			add
			{
				_PoppedDelegate = (PoppedDelegate)Delegator.Add(_PoppedDelegate, value);
			}
			remove
			{
				_PoppedDelegate = (PoppedDelegate)Delegator.Remove(_PoppedDelegate, value);
			}
		}

		private void TriggerPopped(ColumnSplitterStack aStack)
		{
			if (_PoppedDelegate != null)
			{
				_PoppedDelegate(aStack);
			}
		}

		#region IColumnWidener Members

		void IColumnWidener.Start()
		{
			SetOriginalColumnWidth(DragColumn.Width);
			SetOriginalLeft(Bounds.Left);
		}

		/// <summary>
		/// While expanding rightward, the first Bounds.Width pixels do not widen the column, and
		/// beyond that 6 is taken off: with Bounds.Width 6, a delta of 4 gives 0 and a delta of 10
		/// gives 4.
		/// </summary>
		void IColumnWidener.Widen(int aDelta)
		{
			Bounds.Left = OriginalLeft + aDelta;
			if (aDelta > 0 && IsExpanding)
			{
				if (aDelta < Bounds.Width)
				{
					aDelta = 0;
				}
				else
				{
					aDelta -= 6;
				}
			}
			int newWidth = OriginalColumnWidth + aDelta;
			if (newWidth == 0)
			{
				EffectiveWidth = 0;
			}
			else
			{
				EffectiveWidth = ColumnSplitter.DefaultWidth;
			}
			DragColumn.Width = newWidth;
		}

		void IColumnWidener.End()
		{
		}

		void IColumnWidener.Cancel()
		{
			Bounds.Left = OriginalLeft;
			DragColumn.Width = OriginalColumnWidth;
		}

		MatrixColumn IColumnWidener.Column
		{
			get
			{
				return DragColumn;
			}
		}

		#endregion
	}
}
