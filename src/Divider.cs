/*
 * Implements an abstract divider cell that sits between two groups of cell strands, the face and
 * the back, and resizes both when it is dragged, collapsed or expanded. Initialize builds the
 * strands for the face and back dimensions, registers them in two squeezable hubs and records the
 * starting bounds and sizes. Each resize records the current bounds and the first strand's sizes,
 * works out a signed delta, passes it to both hubs and to ApplyDelta, and runs between
 * BeforeShuttering and AfterShuttering. Subclasses supply the axis, the signs and the strand
 * types, and UpdateDividerState treats the divider as collapsed exactly when the first face strand
 * sums to zero.
 */
using System;
using System.Drawing;

namespace quavono
{
	public abstract class Divider : Cell, IDividerID, IDividerState
	                               , ICellStrandDivisionCallback, IFaceCellCollapse
	{
		/// <summary>
		/// The aCellSide argument is not read here. The state starts as Expanded only until
		/// Initialize recomputes it from the strand sizes.
		/// </summary>
		public Divider(string aName, CellSide aCellSide) : base(aName)
		{
			Dragger.Enabled = true;

			Dragger.Cycle.Start += new DragCycleStartDelegate(DragCycleStartHandler);
			Dragger.Cycle.Drag += new DragCycleDragDelegate(DragCycleDragHandler);
			Dragger.Cycle.End += new DragCycleEndDelegate(DragCycleEndHandler);
			Dragger.Cycle.Cancel += new DragCycleCancelDelegate(DragCycleCancelHandler);

			Clicker.Enabled = true;

			Clicker.Cycle.Click += new ClickDelegate(ClickerClickHandler);

			ColorRefresher.Enabled = true;

			PropertyRefresher.Enabled = true;

			_DividerState = DividerState.Expanded;

			_ArrowGuide = new ArrowGuide(this);

			_OriginalBounds = new Bounds();

			_FaceHub = new SqueezableHub();
			_BackHub = new SqueezableHub();

			_VisibilityListeners = new IDividerVisibilityListenerCollection();

			_Style = GridBagStyleRegistry.Default;

			Colorizer.Colors = new XPThemeDividerColors();
		}

		/// <summary>
		/// The getter casts Colorizer.Colors, so if a colors object that is not a DividerColors is
		/// assigned through Colorizer directly, reading this property throws InvalidCastException.
		/// </summary>
		public DividerColors Colors
		{
			get
			{
				return (DividerColors)Colorizer.Colors;
			}
			set
			{
				Colorizer.Colors = value;
			}
		}

		public ArrowGuide ArrowGuide
		{
			get
			{
				return _ArrowGuide;
			}
		}

		public bool Collapsed
		{
			get
			{
				return _DividerState == DividerState.Collapsed;
			}
		}

		public Cursor CollapseCursor
		{
			get
			{
				return _CollapseCursor;
			}
			set
			{
				_CollapseCursor = value;
			}
		}

		public Cursor DragCursor
		{
			get
			{
				return _DragCursor;
			}
			set
			{
				_DragCursor = value;
			}
		}

		public bool Expanded
		{
			get
			{
				return _DividerState == DividerState.Expanded;
			}
		}

		public Cursor ExpandCursor
		{
			get
			{
				return _ExpandCursor;
			}
			set
			{
				_ExpandCursor = value;
			}
		}

		/// <summary>
		/// Besides gating drag cycles, this flag changes SetCursor, which shows the drag cursor
		/// outside the hot zone only when dragging is enabled.
		/// </summary>
		public bool IsDraggable
		{
			get
			{
				return Dragger.Enabled;
			}
			set
			{
				Dragger.Enabled = value;
			}
		}

		public bool IsDragging
		{
			get
			{
				return Dragger.Dragging;
			}
		}

		public bool IsDragEnding
		{
			get
			{
				return Dragger.DragEnding;
			}
		}

		public GridBagStyle Style
		{
			get
			{
				return _Style;
			}
		}

		// IDividerVisibilityListenerNotification

		public IDividerVisibilityListenerCollection VisibilityListeners
		{
			get
			{
				return _VisibilityListeners;
			}
		}

		// IStrandCreatedNotification

		public ICellStrandCreated ICellStrandCreated
		{
			get
			{
				return _ICellStrandCreated;
			}
			set
			{
				_ICellStrandCreated = value;
			}
		}

		// IDividerStateChangedNotification

		public IDividerStateChanged IDividerStateChanged
		{
			get
			{
				return _IDividerStateChanged;
			}
			set
			{
				_IDividerStateChanged = value;
			}
		}

		//
		// Abstract methods
		//

		protected abstract Rectangle CalculateHotZone();
		protected abstract int GetSize();
		protected abstract IntegerRange GetRange();
		/// <summary>
		/// GetDragDelta picks one mouse axis, ConstrainDelta clamps it against OriginalFaceSize and
		/// OriginalBackSize, and ApplyDelta offsets the moving edge from OriginalBounds, so those
		/// snapshots must be taken before any of these are called.
		/// </summary>
		protected abstract int GetDragDelta(Point aDragDelta);
		protected abstract int ConstrainDelta(int aDelta);
		protected abstract void ApplyDelta(int aDelta);
		protected abstract void OnBeforeExpanded();
		protected abstract void OnAfterExpanded();
		protected abstract void OnCollapsed();
		public abstract void InitializeSize();

		//
		// Overrides
		//

		public override void Initialize()
		{
			base.Initialize();

			// _Range must be set before CreateCellStrands, because BuildCellStrands passes it to
			// every strand constructor.
			_Range = GetRange();

			CreateCellStrands();

			PopulateCore();

			// Squeezable face

			foreach (ISqueezable icell in _FaceStrands)
			{
				_FaceHub.Add(icell);
			}

			// Squeezable back

			foreach (ISqueezable icell in _BackStrands)
			{
				_BackHub.Add(icell);
			}

			HookFaceCellStrands();

			_OriginalBounds.Copy(Bounds);
			// Only element 0 of each collection is measured, so each side must have produced at
			// least one strand.
			_OriginalFaceSize = _FaceStrands[0].SumSizes();
			_OriginalBackSize = _BackStrands[0].SumSizes();

			UpdateDividerState();
		}

		/// <summary>
		/// Priority order: during a drag, show the drag cursor; when collapsed, show the expand
		/// cursor; when draggable, show the collapse cursor only inside the arrow hot zone and the
		/// drag cursor elsewhere; when not draggable, show the collapse cursor everywhere, because
		/// a click still toggles the divider.
		/// </summary>
		public override void SetCursor()
		{
			if (Dragger.Dragging)
			{
				Form.Cursor = _DragCursor;
			}
			else
			{
				if (Collapsed)
				{
					Form.Cursor = _ExpandCursor;
				}
				else
				{
					if (Dragger.Enabled)
					{
						if (CalculateHotZone().Contains(MouseMovePoint))
						{
							Form.Cursor = _CollapseCursor;
						}
						else
						{
							Form.Cursor = _DragCursor;
						}
					}
					else
					{
						Form.Cursor = _CollapseCursor;
					}
				}
			}
		}

		//
		// Public Methods
		//

		public void Drag(int aDragDelta)
		{
			if (Form != null)
			{
				Form.PaintDeck.MainPaintPlanner.BeforeShuttering(this);
			}
			try
			{
				// ZapDrag opens its own BeforeShuttering/AfterShuttering pair, so this nests
				// inside the one above whenever Form is set.
				ZapDrag(aDragDelta);

				UpdateDividerState();
			}
			finally
			{
				if (Form != null)
				{
					Form.PaintDeck.MainPaintPlanner.AfterShuttering();
				}
			}
		}

		public void Collapse()
		{
			if (Expanded)
			{
				if (Form != null)
				{
					Form.PaintDeck.MainPaintPlanner.BeforeShuttering(this);
				}
				try
				{
					// The fresh snapshot makes the delta equal to the whole face size and stays in
					// _OriginalFaceSize so Expand can restore it later. For example, a 120-pixel
					// face on a LeftDivider (sign -1) gives -120, which moves the left edge 120
					// pixels left and brings the face to zero.
					_OriginalBounds.Copy(Bounds);
					_OriginalFaceSize = _FaceStrands[0].SumSizes();
					_OriginalBackSize = _BackStrands[0].SumSizes();

					int collapseDelta = OriginalFaceSize * _CollapseSign;

					_FaceHub.Zap(collapseDelta);
					_BackHub.Zap(collapseDelta);

					ApplyDelta(collapseDelta);

					OnCollapsed();

					_DividerState = DividerState.Collapsed;
					if (_IDividerStateChanged != null)
					{
						_IDividerStateChanged.DividerStateChanged(this);
					}
				}
				finally
				{
					if (Form != null)
					{
						Form.PaintDeck.MainPaintPlanner.AfterShuttering();
					}
				}
			}
		}

		/// <summary>
		/// Chooses the face size to restore, normally the size saved at collapse. If the back is no
		/// thicker than the style thickness, expansion is refused. If the saved size exceeds the
		/// back, or is at least 95% of it rounded up, half the back is used instead. For example,
		/// with a back of 200 the threshold is 190, so a saved 190 becomes 100 and a saved 150
		/// stays 150.
		/// </summary>
		private int AttemptProspectiveExpand(ref bool aAllowExpand)
		{
			int prospectiveExpandSize = OriginalFaceSize;

			int backSizeSum = _BackStrands[0].SumSizes();

			if (backSizeSum > _Style.Thickness)
			{
				if (prospectiveExpandSize > backSizeSum)
				{
					prospectiveExpandSize = backSizeSum / 2;
				}
				else
				{
					int percentedPanelSize = (int)Math.Ceiling(backSizeSum * 0.95d);
					if (prospectiveExpandSize >= percentedPanelSize)
					{
						prospectiveExpandSize = backSizeSum / 2;
					}
				}
			}
			else
			{
				aAllowExpand = false;
			}

			return prospectiveExpandSize;
		}

		public void CollapseAndHide()
		{
			if (Expanded)
			{
				if (Form != null)
				{
					Form.PaintDeck.MainPaintPlanner.BeforeShuttering(this);
				}
				try
				{
					_OriginalBounds.Copy(Bounds);
					_OriginalFaceSize = _FaceStrands[0].SumSizes();
					_OriginalBackSize = _BackStrands[0].SumSizes();

					int faceCollapseDelta = 0;
					int backCollapseDelta = 0;

					// Face

					faceCollapseDelta = OriginalFaceSize;

					// Need to save this value as it will be used
					// when the OnBeforeExpanded function is invoked.

					// Even though this divider is hidden, the FixedArea
					// still needs this big size in order to set
					// the proper size of FixedArea in its OnBeforeExpanded method.

					int prospectiveExpandedSize = faceCollapseDelta + GetSize();

					_OriginalFaceSize = prospectiveExpandedSize;

					// Back

					backCollapseDelta = faceCollapseDelta + GetSize();

					// Apply sign

					faceCollapseDelta *= _CollapseSign;
					backCollapseDelta *= _CollapseSign;

					// Zap

					_FaceHub.Zap(faceCollapseDelta);
					_BackHub.Zap(backCollapseDelta);

					// Apply

					ApplyDelta(faceCollapseDelta);

					OnCollapsed();

					// Visible and Enabled are cleared before the listeners run, so they see the
					// hidden state.
					Visible = false;
					Enabled = false;

					// To remove this divider from the GridBag
					// when exporting the Form's structure.

					NotifyVisibleChanged();

					_DividerState = DividerState.Collapsed;
				}
				finally
				{
					if (Form != null)
					{
						Form.PaintDeck.MainPaintPlanner.AfterShuttering();
					}
				}
			}
		}

		public void Expand()
		{
			if (Collapsed)
			{
				if (Form != null)
				{
					Form.PaintDeck.MainPaintPlanner.BeforeShuttering(this);
				}
				try
				{
					// When AttemptProspectiveExpand refuses, nothing moves, the state stays
					// Collapsed and no state-change notification is sent.
					bool allowExpand = true;
					int prospectiveExpandedSize = AttemptProspectiveExpand(ref allowExpand);

					if (allowExpand)
					{
						OnBeforeExpanded();

						_OriginalFaceSize = prospectiveExpandedSize;

						// The bounds are captured after OnBeforeExpanded, because ApplyDelta
						// offsets from this snapshot.
						_OriginalBounds.Copy(Bounds);

						// For example, a restore size of 100 on a LeftDivider (ExpandSign +1)
						// moves the left edge 100 pixels right.
						int expandDelta = OriginalFaceSize * _ExpandSign;

						_FaceHub.Zap(expandDelta);
						_BackHub.Zap(expandDelta);

						ApplyDelta(expandDelta);

						_DividerState = DividerState.Expanded;
						if (_IDividerStateChanged != null)
						{
							_IDividerStateChanged.DividerStateChanged(this);
						}

						OnAfterExpanded();
					}
				}
				finally
				{
					if (Form != null)
					{
						Form.PaintDeck.MainPaintPlanner.AfterShuttering();
					}
				}
			}
		}

		public void ExpandAndShow()
		{
			if (Collapsed)
			{
				if (Form != null)
				{
					Form.PaintDeck.MainPaintPlanner.BeforeShuttering(this);
				}
				try
				{
					// Skips AttemptProspectiveExpand and relies on the value CollapseAndHide left
					// in _OriginalFaceSize, which is the face size plus the divider size.
					OnBeforeExpanded();

					_OriginalBounds.Copy(Bounds);

					int faceCollapseDelta = 0;
					int backCollapseDelta = 0;

					// Face

					// When expanding a hidden divider, need to set the following.

					faceCollapseDelta = OriginalFaceSize - GetSize();

					// Back

					backCollapseDelta = OriginalFaceSize;

					// Apply sign

					faceCollapseDelta *= _ExpandSign;
					backCollapseDelta *= _ExpandSign;

					// Zap

					_FaceHub.Zap(faceCollapseDelta);
					_BackHub.Zap(backCollapseDelta);

					// Apply

					ApplyDelta(faceCollapseDelta);

					// Visibility listeners and DividerStateChanged are notified here, as in
					// CollapseAndHide and Expand.
					Enabled = true;
					Visible = true;

					NotifyVisibleChanged();

					_DividerState = DividerState.Expanded;
					if (_IDividerStateChanged != null)
					{
						_IDividerStateChanged.DividerStateChanged(this);
					}

					OnAfterExpanded();
				}
				finally
				{
					if (Form != null)
					{
						Form.PaintDeck.MainPaintPlanner.AfterShuttering();
					}
				}
			}
		}

		public void PaintStrands()
		{
			// A cell can belong to several strands, including both a face and a back strand, so
			// the set limits painting to one pass per cell.
			CellCollection paintedCells = new CellCollection();

			foreach (CellStrand strand in _FaceStrands)
			{
				foreach (Cell cell in strand.Cells)
				{
					if (!paintedCells.Contains(cell))
					{
						PaintDeck.ControlBlaster.PaintControl(cell);
						paintedCells.Add(cell);
					}
				}
			}

			foreach (CellStrand strand in _BackStrands)
			{
				foreach (Cell cell in strand.Cells)
				{
					if (!paintedCells.Contains(cell))
					{
						PaintDeck.ControlBlaster.PaintControl(cell);
						paintedCells.Add(cell);
					}
				}
			}
		}

		//
		// Protected Properties
		//

		protected CellStrandCollection FaceStrands
		{
			get
			{
				return _FaceStrands;
			}
		}

		protected CellStrandCollection BackStrands
		{
			get
			{
				return _BackStrands;
			}
		}

		protected AtomDimension FaceDimension
		{
			get
			{
				return _FaceDimension;
			}
			set
			{
				_FaceDimension = value;
			}
		}

		protected AtomDimension BackDimension
		{
			get
			{
				return _BackDimension;
			}
			set
			{
				_BackDimension = value;
			}
		}

		protected Type FaceCellStrandType
		{
			get
			{
				return _FaceCellStrandType;
			}
			set
			{
				_FaceCellStrandType = value;
			}
		}

		protected Type BackCellStrandType
		{
			get
			{
				return _BackCellStrandType;
			}
			set
			{
				_BackCellStrandType = value;
			}
		}

		/// <summary>
		/// The face size captured at the last snapshot. Subclasses clamp with it, and while
		/// collapsed it holds the size that expansion restores.
		/// </summary>
		protected int OriginalFaceSize
		{
			get
			{
				return _OriginalFaceSize;
			}
		}

		protected int OriginalBackSize
		{
			get
			{
				return _OriginalBackSize;
			}
		}

		protected Bounds OriginalBounds
		{
			get
			{
				return _OriginalBounds;
			}
		}

		/// <summary>
		/// Subclasses set opposite signs, and they decide which direction along the axis closes the
		/// face.
		/// </summary>
		protected int CollapseSign
		{
			get
			{
				return _CollapseSign;
			}
			set
			{
				_CollapseSign = value;
			}
		}

		protected int ExpandSign
		{
			get
			{
				return _ExpandSign;
			}
			set
			{
				_ExpandSign = value;
			}
		}

		//
		// Protected Methods
		//

		protected void ZapDrag(int aDelta)
		{
			// Used for drags and for moves set by position. The state is not recomputed here: Drag
			// calls UpdateDividerState afterwards, but the IDividerPosition setters in the
			// subclasses do not.
			PaintDeck.MainPaintPlanner.BeforeShuttering(this);
			try
			{
				_OriginalBounds.Copy(Bounds);
				_OriginalFaceSize = _FaceStrands[0].SumSizes();
				_OriginalBackSize = _BackStrands[0].SumSizes();

				int constrainedDelta = ConstrainDelta(aDelta);

				_FaceHub.Zap(constrainedDelta);
				_BackHub.Zap(constrainedDelta);

				ApplyDelta(constrainedDelta);
			}
			finally
			{
				PaintDeck.MainPaintPlanner.AfterShuttering();
			}
		}

		private void CreateCellStrands()
		{
			// _CellStrands points at whichever collection is being filled, so both
			// BuildCellStrands and the StrandCreated callback fired during Divide add to the face
			// and then to the back, while _Strands gathers every strand.
			_Strands = new CellStrandCollection();
			_FaceStrands = new CellStrandCollection();
			_CellStrands = _FaceStrands;
			BuildCellStrands(_FaceDimension, _FaceCellStrandType);
			_BackStrands = new CellStrandCollection();
			_CellStrands = _BackStrands;
			BuildCellStrands(_BackDimension, _BackCellStrandType);
		}

		private void BuildCellStrands(AtomDimension aDimension, Type aCellStrandType)
		{
			// One strand is built per binder. Activator picks the constructor that takes
			// (dimension, far cell, range), so the strand type must have a matching public
			// constructor or CreateInstance throws.
			CellBinderCollection binders = GetBinders(aDimension);

			foreach (CellBinder binder in binders)
			{
				object[] parameters = {aDimension, binder.FarCell, _Range};

				CellStrand strand = (CellStrand)Activator.CreateInstance(aCellStrandType, parameters);

				_CellStrands.Add(strand);
				_Strands.Add(strand);

				strand.Divider = this;

				if (_ICellStrandCreated != null)
				{
					_ICellStrandCreated.StrandCreated(this, strand);
				}

				// To handle CellStrandDoubleNamedCells

				strand.Divide(this);
			}
		}

		private void HookFaceCellStrands()
		{
			// Only positive and negative face strands receive the callback, so collapses in
			// strands of any other type do not trigger UpdateDividerState.
			foreach (CellStrand strand in _FaceStrands)
			{
				if (strand is PositiveFaceCellStrand)
				{
					PositiveFaceCellStrand pos = (PositiveFaceCellStrand)strand;
					pos.IFaceCellCollapse = this;
				}
				else if (strand is NegativeFaceCellStrand)
				{
					NegativeFaceCellStrand neg = (NegativeFaceCellStrand)strand;
					neg.IFaceCellCollapse = this;
				}
			}
		}

		private void NotifyVisibleChanged()
		{
			foreach (IDividerVisibilityListener listener in _VisibilityListeners)
			{
				listener.VisibilityChanged(this);
			}
		}

		private void PopulateCore()
		{
			// Face

			foreach (CellStrand strand in _FaceStrands)
			{
				strand.CreateAtoms(CellBoundsModel);
			}

			// Back

			foreach (CellStrand strand in _BackStrands)
			{
				strand.CreateAtoms(CellBoundsModel);
			}
		}

		private void UpdateDividerState()
		{
			// The listener is notified on every call, even when the state has not changed.
			int sum = _FaceStrands[0].SumSizes();
			if (sum == 0)
			{
				_DividerState = DividerState.Collapsed;
			}
			else
			{
				_DividerState = DividerState.Expanded;
			}

			if (_IDividerStateChanged != null)
			{
				_IDividerStateChanged.DividerStateChanged(this);
			}
		}

		//
		// ICellStrandDivisionCallback implementation
		//

		void ICellStrandDivisionCallback.StrandCreated(CellStrand aStrand)
		{
			_CellStrands.Add(aStrand);
			_Strands.Add(aStrand);

			aStrand.Divider = this;

			if (_ICellStrandCreated != null)
			{
				_ICellStrandCreated.StrandCreated(this, aStrand);
			}
		}

		//
		// IDividerID implementation
		//

		DividerID IDividerID.DividerID
		{
			get
			{
				return _DividerID;
			}
			set
			{
				_DividerID = value;
			}
		}

		//
		// IDividerState Implementation
		//

		DividerState IDividerState.DividerState
		{
			get
			{
				return _DividerState;
			}
			set
			{
				// The setter does nothing when the state is unchanged. Expand can refuse, so
				// setting Expanded can leave the divider collapsed.
				DividerState curState = _DividerState;
				if (curState != value)
				{
					if (value == DividerState.Collapsed)
					{
						Collapse();
					}
					else
					{
						Expand();
					}
				}
			}
		}

		//
		// IFaceCellCollapse Implementation
		//

		void IFaceCellCollapse.Collapse(CellStrand aCellStrand, Cell aCell)
		{
			UpdateDividerState();
		}

		void IFaceCellCollapse.Expand(CellStrand aCellStrand, Cell aCell)
		{
			UpdateDividerState();
		}

		//
		// Callbacks
		//

		private void DragCycleStartHandler()
		{
			// The start state is kept so that End and Cancel can pair this OnBeforeExpanded with
			// an OnAfterExpanded.
			_OriginalDividerState = _DividerState;

			if (_OriginalDividerState == DividerState.Collapsed)
			{
				OnBeforeExpanded();
			}

			// Bounds

			_OriginalBounds.Copy(Bounds);

			// Sizes

			_OriginalFaceSize = _FaceStrands[0].SumSizes();
			_OriginalBackSize = _BackStrands[0].SumSizes();

			// Squeezable face

			_FaceHub.Start();

			// Squeezable back

			_BackHub.Start();
		}

		private void DragCycleDragHandler(Point aDragDelta)
		{
			PaintDeck.MainPaintPlanner.BeforeShuttering(this);
			try
			{
				// Calculate the drag delta

				int delta = GetDragDelta(aDragDelta);

				// Constrain the delta

				delta = ConstrainDelta(delta);

				// Apply the delta

				ApplyDelta(delta);

				// Squeeze the face.

				_FaceHub.Squeeze(delta);

				// Squeeze the back.

				_BackHub.Squeeze(delta);

				// Set the new state

				UpdateDividerState();
			}
			finally
			{
				PaintDeck.MainPaintPlanner.AfterShuttering();
			}
		}

		private void DragCycleEndHandler()
		{
			PaintDeck.MainPaintPlanner.BeforeShuttering(this);
			try
			{
				// Squeezable face

				_FaceHub.End();

				// Squeezable back

				_BackHub.End();

				// Set the new state

				UpdateDividerState();

				if (_OriginalDividerState == DividerState.Collapsed)
				{
					OnAfterExpanded();
				}

				if (_DividerState == DividerState.Collapsed)
				{
					OnCollapsed();
				}
			}
			finally
			{
				PaintDeck.MainPaintPlanner.AfterShuttering();
			}
		}

		private void DragCycleCancelHandler()
		{
			// Restore the original bounds.

			Bounds.Copy(_OriginalBounds);

			// Squeezable face

			_FaceHub.Cancel();

			// Squeezable back

			_BackHub.Cancel();

			// Set the restored state

			UpdateDividerState();

			if (_OriginalDividerState == DividerState.Collapsed)
			{
				OnAfterExpanded();
			}
		}

		private void ClickerClickHandler(Control aControl)
		{
			// A click toggles the divider. Expand may refuse, in which case the divider stays
			// collapsed.
			if (Collapsed)
			{
				Expand();
			}
			else
			{
				Collapse();
			}
		}

		//
		// Private Fields
		//

		private DividerState _DividerState;
		private DividerID _DividerID;
		private ArrowGuide _ArrowGuide;
		private GridBagStyle _Style;
		private Cursor _DragCursor;
		private Cursor _CollapseCursor;
		private Cursor _ExpandCursor;
		private AtomDimension _FaceDimension;
		private AtomDimension _BackDimension;
		private CellStrandCollection _FaceStrands;
		private CellStrandCollection _BackStrands;
		private SqueezableHub _FaceHub;
		private SqueezableHub _BackHub;
		private Type _FaceCellStrandType;
		private Type _BackCellStrandType;
		private IntegerRange _Range;
		/// <summary>
		/// Set only while CreateCellStrands runs. It tells StrandCreated which side's collection
		/// receives new strands.
		/// </summary>
		private CellStrandCollection _CellStrands;
		private Bounds _OriginalBounds;
		private int _OriginalFaceSize;
		private int _OriginalBackSize;
		private CellStrandCollection _Strands;
		private int _CollapseSign;
		private int _ExpandSign;
		/// <summary>
		/// Valid only between a drag start and its end or cancel.
		/// </summary>
		private DividerState _OriginalDividerState;
		private ICellStrandCreated _ICellStrandCreated;
		private IDividerStateChanged _IDividerStateChanged;
		private IDividerVisibilityListenerCollection _VisibilityListeners;
	}
}
