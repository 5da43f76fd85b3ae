/*
 * Implements a draggable vertical splitter that resizes one matrix column and moves with the
 * splitters to its right. A drag runs through the shared ColumnSplitterModel in a fixed order:
 * Initialize, Start, any number of Widen calls, then End or Cancel, and finally Finalize. The
 * model calls back into each splitter through IColumnWidener (the splitter of the dragged column)
 * or IColumnShifter (splitters of later columns). Start records the original left and width, and
 * every later delta is applied against those values rather than added step by step.
 * ColumnSplitterCollection keeps the splitters in order and finds them by column, including
 * columns held inside a ColumnSplitterStack.
 */
using System;
using System.Drawing;

namespace quavono
{
	/// <summary>
	/// Implements both roles: the model picks one per drag, widener when its column is the one
	/// dragged and shifter when it sits to the right of that column.
	/// </summary>
	public class ColumnSplitter : Control, IColumnWidener, IColumnShifter
	{
		private MatrixColumn _MatrixColumn;
		/// <summary>
		/// Starts equal to _MatrixColumn; ColumnSplitterStack changes it at drag start to pick
		/// which of its columns is resized.
		/// </summary>
		private MatrixColumn _DragColumn;
		private ColumnSplitterModel _ColumnSplitterModel;
		/// <summary>
		/// This and _OriginalLeft are captured at Start; Widen and Shift offset from them, and
		/// Cancel writes them back.
		/// </summary>
		private int _OriginalColumnWidth;
		/// <summary>
		/// Set to 0 when the dragged column reaches exactly zero width, otherwise back to
		/// DefaultWidth.
		/// </summary>
		private int _EffectiveWidth;
		private int _OriginalLeft;
		public static int DefaultWidth = 6;

		public ColumnSplitter(MatrixColumn aMatrixColumn, ColumnSplitterModel aColumnSplitterModel)
		{
			Bounds.Width = DefaultWidth;
			Colors = new XPThemeColumnSplitterColors();

			AutoRefresh = true;
			BoundsRefresher.Enabled = false;

			this._MatrixColumn = aMatrixColumn;
			this._DragColumn = _MatrixColumn;
			this._ColumnSplitterModel = aColumnSplitterModel;
			this._EffectiveWidth = DefaultWidth;

			Dragger.Enabled = true;
			Dragger.Cycle.Start += new DragCycleStartDelegate(DragCycleStartHandler);
			Dragger.Cycle.Drag += new DragCycleDragDelegate(DragCycleDragHandler);
			Dragger.Cycle.End += new DragCycleEndDelegate(DragCycleEndHandler);
			Dragger.Cycle.Cancel += new DragCycleCancelDelegate(DragCycleCancelHandler);
		}

		private void DragCycleStartHandler()
		{
			DragStart();
		}

		private void DragCycleDragHandler(Point aDragDelta)
		{
			Drag(aDragDelta);
		}

		private void DragCycleEndHandler()
		{
			DragEnd();
		}

		private void DragCycleCancelHandler()
		{
			DragCancel();
		}

		/// <summary>
		/// Initialize has to come before Start, because Initialize is what sorts the registered
		/// listeners into wideners and shifters for this drag.
		/// </summary>
		protected virtual void DragStart()
		{
			_ColumnSplitterModel.Initialize(this);
			_ColumnSplitterModel.Start();
		}

		/// <summary>
		/// The X delta is clamped so the column never goes below zero: with an original width of 40
		/// and a delta of -55, delta becomes -40 and the column ends at width 0.
		/// </summary>
		protected virtual void Drag(System.Drawing.Point aDragDelta)
		{
			int delta = aDragDelta.X;
			int width = _OriginalColumnWidth;
			if (width + delta < 0)
			{
				delta = - width;
			}
			_ColumnSplitterModel.Widen(delta);
		}

		/// <summary>
		/// End is sent to every participant before Finalize clears the active splitter and the
		/// per-drag lists.
		/// </summary>
		protected virtual void DragEnd()
		{
			_ColumnSplitterModel.End();
			_ColumnSplitterModel.Finalize(this);
		}

		protected virtual void DragCancel()
		{
			_ColumnSplitterModel.Cancel();
			_ColumnSplitterModel.Finalize(this);
		}

		public void SetOriginalColumnWidth(int aWidth)
		{
			_OriginalColumnWidth = aWidth;
		}

		public void SetOriginalLeft(int aLeft)
		{
			_OriginalLeft = aLeft;
		}

		/// <summary>
		/// The cast throws InvalidCastException if the source is not a ColumnSplitter.
		/// </summary>
		public override void Copy(Control aSource)
		{
			base.Copy(aSource);
			ColumnSplitter source = (ColumnSplitter)aSource;
			_OriginalColumnWidth = source._OriginalColumnWidth;
			_EffectiveWidth = source._EffectiveWidth;
			_OriginalLeft = source._OriginalLeft;
		}

		public override void SetCursor()
		{
			Form.Cursor = quavono.Cursor.VSplit;
		}

		/// <summary>
		/// Runs a whole cycle without a mouse, in the same order a drag uses, with one Widen by
		/// minus EffectiveWidth; a splitter whose EffectiveWidth is 0 widens by 0.
		/// </summary>
		public void Collapse()
		{
			_ColumnSplitterModel.Initialize(this);
			_ColumnSplitterModel.Start();
			_ColumnSplitterModel.Widen(-EffectiveWidth);
			_ColumnSplitterModel.End();
			_ColumnSplitterModel.Finalize(this);
		}

		public ColumnSplitterColors Colors
		{
			set
			{
				Colorizer.Colors = value;
			}
			get
			{
				return (ColumnSplitterColors)Colorizer.Colors;
			}
		}

		public MatrixColumn DragColumn
		{
			set
			{
				this._DragColumn = value;
			}
			get
			{
				return _DragColumn;
			}
		}

		public MatrixColumn MatrixColumn
		{
			get
			{
				return _MatrixColumn;
			}
		}

		public ColumnSplitterModel ColumnSplitterModel
		{
			get
			{
				return _ColumnSplitterModel;
			}
		}

		public virtual int EffectiveWidth
		{
			set
			{
				_EffectiveWidth = value;
			}
			get
			{
				return _EffectiveWidth;
			}
		}

		public int OriginalColumnWidth
		{
			get
			{
				return _OriginalColumnWidth;
			}
		}

		public int OriginalLeft
		{
			get
			{
				return _OriginalLeft;
			}
		}

		#region IColumnWidener Members

		void IColumnWidener.Start()
		{
			// Records the width of DragColumn rather than MatrixColumn, because a stack may have
			// retargeted it.
			_OriginalColumnWidth = _DragColumn.Width;
			_OriginalLeft = Bounds.Left;
		}

		void IColumnWidener.Widen(int aDelta)
		{
			// aDelta is the total offset since Start, so repeated calls with the same delta leave
			// the same result.
			Bounds.Left = _OriginalLeft + aDelta;
			int newWidth = _OriginalColumnWidth + aDelta;
			// Only an exact 0 hides the splitter's effective width; Drag's clamp is what stops
			// negatives.
			if (newWidth == 0)
			{
				_EffectiveWidth = 0;
			}
			else
			{
				_EffectiveWidth = DefaultWidth;
			}
			_DragColumn.Width = newWidth;
		}

		void IColumnWidener.End()
		{
		}

		/// <summary>
		/// Restores both position and width recorded at Start.
		/// </summary>
		void IColumnWidener.Cancel()
		{
			Bounds.Left = _OriginalLeft;
			_DragColumn.Width = _OriginalColumnWidth;
		}

		MatrixColumn IColumnWidener.Column
		{
			get
			{
				return _DragColumn;
			}
		}

		#endregion

		#region IColumnShifter Members

		/// <summary>
		/// As a shifter the splitter only moves; its column width is untouched.
		/// </summary>
		void IColumnShifter.Start()
		{
			_OriginalLeft = Bounds.Left;
		}

		void IColumnShifter.Shift(int aDelta)
		{
			Bounds.Left = _OriginalLeft + aDelta;
		}

		void IColumnShifter.End()
		{
		}

		void IColumnShifter.Cancel()
		{
			Bounds.Left = _OriginalLeft;
		}

		#endregion
	}

	/// <summary>
	/// Ordered list of splitters; Add and Remove throw on duplicates or missing entries, while
	/// Insert does no such check.
	/// </summary>
	public class ColumnSplitterCollection : System.Collections.CollectionBase
	{
		public ColumnSplitter this[int aIndex]
		{
			get
			{
				return (ColumnSplitter)(InnerList[aIndex]);
			}
		}

		/// <summary>
		/// Returns null when no splitter, plain or stacked, covers the column.
		/// </summary>
		public ColumnSplitter this[MatrixColumn aMatrixColumn]
		{
			get
			{
				return Find(aMatrixColumn);
			}
		}

		public void Add(ColumnSplitter aSplitter)
		{
			if (InnerList.Contains(aSplitter))
			{
				throw new Exception("" + GetType().FullName + String.Format(".Add(): {0} is already in collection.", aSplitter.MatrixColumn.Name));
			}
			InnerList.Add(aSplitter);
		}

		public ColumnSplitter Find(MatrixColumn aMatrixColumn)
		{
			int i = IndexOf(aMatrixColumn);
			if (i != -1)
			{
				return this[i];
			}
			return null;
		}

		public int IndexOf(ColumnSplitter aColumnSplitter)
		{
			return InnerList.IndexOf(aColumnSplitter);
		}

		/// <summary>
		/// Linear scan that stops at the first match; a stack matches any column it holds through
		/// HasColumn, so whichever entry comes first for a column wins.
		/// </summary>
		public int IndexOf(MatrixColumn aMatrixColumn)
		{
			int foundIndex = -1;
			int i = 0;
			while (i < Count && foundIndex == -1)
			{
				ColumnSplitter check = this[i];
				if (check is ColumnSplitterStack && ((ColumnSplitterStack)check).HasColumn(aMatrixColumn))
				{
					foundIndex = i;
				}
				else if (check.MatrixColumn == aMatrixColumn)
				{
					foundIndex = i;
				}
				else
				{
					i++;
				}
			}
			return foundIndex;
		}

		public void Insert(int aIndex, ColumnSplitter aColumnSplitter)
		{
			InnerList.Insert(aIndex, aColumnSplitter);
		}

		public void Remove(ColumnSplitter aSplitter)
		{
			if (!InnerList.Contains(aSplitter))
			{
				throw new Exception("" + GetType().FullName + String.Format(".Remove(): {0} is not in collection.", aSplitter.MatrixColumn.Name));
			}
			InnerList.Remove(aSplitter);
		}

	}
}
