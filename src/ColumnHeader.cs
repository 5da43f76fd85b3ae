namespace quavono
{
	/// <summary>
	/// The list view's header: a button and a splitter for every column, laid out as the matrix lays
	/// out its cells (column width, then the splitter's effective width). A button click cycles the
	/// column's sort when sorting is allowed; a splitter drag widens its column through the shared
	/// splitter model, and the header lays its buttons out again at every step.
	/// </summary>
	public class ColumnHeader : Control, IChildren, ISecondaryColumnWidener
	{
		private Children _Children;
		private ControlCollection _Buttons;
		private ColumnSplitterCollection _Splitters;
		private ColumnSplitterModel _ColumnSplitterModel;
		private IGetShowIcons _IGetShowIcons;
		private MatrixColumn _DragColumn;
		private bool _AllowSort;
		private ColumnWidthChangeCompleteDelegate _ColumnWidthChangeCompleteDelegate;

		public ColumnHeader()
		{
			_Children = new Children(this);
			_Buttons = new ControlCollection();
			_Splitters = new ColumnSplitterCollection();
			_ColumnSplitterModel = new ColumnSplitterModel(_Splitters);
			_ColumnSplitterModel.AddListener(this);
			_ColumnSplitterModel.Initialized += new InitializedDelegate(ColumnSplitterModelInitializedHandler);
			_ColumnSplitterModel.Finalized += new FinalizedDelegate(ColumnSplitterModelFinalizedHandler);
			_AllowSort = true;
			Colorizer.Colors = new XPThemeColumnHeaderColors();
			Bounds.Height = TackleBox.Sizes.ColumnHeaderHeight;
			AutoRefresh = true;
		}

		private void ColumnSplitterModelInitializedHandler()
		{
			_DragColumn = _ColumnSplitterModel.ActiveSplitter.DragColumn;
		}

		private void ColumnSplitterModelFinalizedHandler()
		{
			TriggerColumnWidthChangeComplete(_DragColumn);
		}

		/// <summary>
		/// Only the clicked column keeps a sort order after the matrix sorts, so every button's
		/// Selected is read again.
		/// </summary>
		private void ColumnButtonClickHandler(Control aControl)
		{
			if (_AllowSort)
			{
				((ColumnButton)aControl).MatrixColumn.CycleSort();
				foreach (ColumnButton lColumnButton in _Buttons)
				{
					lColumnButton.Selected = (lColumnButton.MatrixColumn.SortOrder != SortOrder.Natural);
				}
			}
		}

		/// <summary>
		/// Sums widths as the matrix does, so each button covers its column's cells: for widths 100
		/// and 80, the second button starts at 106 and its splitter at 186. A zero-width column gets
		/// no button width.
		/// </summary>
		private void Arrange()
		{
			int lLeft = 0;
			foreach (ColumnButton lColumnButton in _Buttons)
			{
				MatrixColumn lColumn = lColumnButton.MatrixColumn;
				ColumnSplitter lColumnSplitter = lColumn.ColumnSplitter;
				lColumnButton.Bounds.Left = lLeft;
				lColumnButton.Bounds.Width = (lColumn.Width > 0) ? lColumn.Width + lColumnSplitter.EffectiveWidth : 0;
				lColumnSplitter.Bounds.Left = lLeft + lColumn.Width;
				lLeft += lColumn.Width + lColumnSplitter.EffectiveWidth;
			}
		}

		/// <summary>
		/// Buttons go in before splitters, so every splitter lies over the buttons it overlaps and
		/// takes the drag. The header's colours are applied again to give the new controls the theme.
		/// </summary>
		public void Initialize(MatrixColumnCollection aColumns)
		{
			foreach (MatrixColumn lColumn in aColumns)
			{
				ColumnButton lColumnButton = new ColumnButton(lColumn);
				((IClicker)lColumnButton).Clicker.Cycle.Click += new ClickDelegate(ColumnButtonClickHandler);
				lColumnButton.Parent = this;
				_Buttons.Add(lColumnButton);
			}
			foreach (MatrixColumn lColumn in aColumns)
			{
				ColumnSplitter lColumnSplitter = new ColumnSplitter(lColumn, _ColumnSplitterModel);
				lColumnSplitter.Bounds.Height = TackleBox.Sizes.ColumnSplitterHeight;
				lColumnSplitter.Parent = this;
				lColumn.ColumnSplitter = lColumnSplitter;
				_Splitters.Add(lColumnSplitter);
				_ColumnSplitterModel.AddListener(lColumnSplitter);
			}
			Arrange();
			Colors.Apply(this);
		}

		public void Clear()
		{
			foreach (ColumnButton lColumnButton in _Buttons)
			{
				((IClicker)lColumnButton).Clicker.Cycle.Click -= new ClickDelegate(ColumnButtonClickHandler);
				lColumnButton.Parent = null;
			}
			foreach (ColumnSplitter lColumnSplitter in _Splitters)
			{
				_ColumnSplitterModel.RemoveListener(lColumnSplitter);
				lColumnSplitter.Parent = null;
			}
			_Buttons.Clear();
			_Splitters.Clear();
		}

		public bool AllowSort
		{
			get
			{
				return _AllowSort;
			}
			set
			{
				_AllowSort = value;
			}
		}

		public ControlCollection Buttons
		{
			get
			{
				return _Buttons;
			}
		}

		public ColumnHeaderColors Colors
		{
			get
			{
				return (ColumnHeaderColors)Colorizer.Colors;
			}
			set
			{
				Colorizer.Colors = value;
			}
		}

		public ColumnSplitterModel ColumnSplitterModel
		{
			get
			{
				return _ColumnSplitterModel;
			}
		}

		public IGetShowIcons IGetShowIcons
		{
			get
			{
				return _IGetShowIcons;
			}
			set
			{
				_IGetShowIcons = value;
			}
		}

		public ColumnSplitterCollection Splitters
		{
			get
			{
				return _Splitters;
			}
		}

		protected void TriggerColumnWidthChangeComplete(MatrixColumn aMatrixColumn)
		{
			if (_ColumnWidthChangeCompleteDelegate != null)
			{
				_ColumnWidthChangeCompleteDelegate(aMatrixColumn);
			}
		}

		public event ColumnWidthChangeCompleteDelegate ColumnWidthChangeComplete
		{
			add
			{
				_ColumnWidthChangeCompleteDelegate = (ColumnWidthChangeCompleteDelegate)Delegator.Add(_ColumnWidthChangeCompleteDelegate, value);
			}
			remove
			{
				_ColumnWidthChangeCompleteDelegate = (ColumnWidthChangeCompleteDelegate)Delegator.Remove(_ColumnWidthChangeCompleteDelegate, value);
			}
		}

		Children IChildren.Children
		{
			get
			{
				return _Children;
			}
		}

		#region ISecondaryColumnWidener Members

		// The splitters keep their own start values; the header only follows the column widths.
		void ISecondaryColumnWidener.Start()
		{
		}

		void ISecondaryColumnWidener.Widen(int aDelta)
		{
			Arrange();
		}

		void ISecondaryColumnWidener.End()
		{
		}

		void ISecondaryColumnWidener.Cancel()
		{
			Arrange();
		}

		#endregion
	}
}
