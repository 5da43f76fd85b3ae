/*
 * Implements a divider cell that moves toward either of two sides, A and B, whose dimensions,
 * collapsed states, cursors, drag location and geometry come from a subclass. Initialize builds
 * cell strands on each side from the cell's binders, populates them, registers them with a
 * SqueezableHub and records each side's size. Drags, clicks, programmatic moves and state changes
 * move the divider by a constrained delta, then squeeze or zap the strands. The state is then read
 * back from the first strand of each side, where a size of zero means that side is collapsed, and
 * the optional listener is told.
 */
using System;
using System.Drawing;

namespace quavono
{
	public abstract class TwoWayDivider : Cell, IDividerID, ITwoWayDividerState, IDividerState, ICellStrandDivisionCallback, IFaceCellCollapse, IFormResizeComplete, IGuidedDivider
	{
		private TwoWayDividerState _TwoWayDividerState;
		private DividerID _DividerID;
		private ArrowGuide _ArrowGuide;
		private Control _GuidedDivider;
		private GridBagStyle _Style;
		private Cursor _DragCursor;
		private Cursor _CollapseCursorA;
		private Cursor _CollapseCursorB;
		private Cursor _ExpandCursorA;
		private Cursor _ExpandCursorB;
		private SqueezableHub _SqueezableHub;
		private CellStrandCollection _StrandsA;
		private CellStrandCollection _StrandsB;
		/// <summary>
		/// Points at whichever side collection is being built, so BuildCellStrands and
		/// StrandCreated both add to that side.
		/// </summary>
		private CellStrandCollection _CellStrands;
		private AtomDimension _DimensionA;
		private AtomDimension _DimensionB;
		/// <summary>
		/// Size of the collapsed side before it collapsed, which Expand uses to decide how far to
		/// reopen it.
		/// </summary>
		private int _OriginalSize;
		/// <summary>
		/// Side sizes captured in Initialize, ZapDrag, at drag start or after an expanded state
		/// update; ConstrainDelta caps movement by them.
		/// </summary>
		private int _OriginalSizeA;
		private int _OriginalSizeB;
		private TwoWayDividerState _CollapsedStateA;
		private TwoWayDividerState _CollapsedStateB;
		private SqueezeAtom _DragLocation;
		private Rectangle _DragZoneA;
		private Rectangle _DragZoneB;
		private Rectangle _CollapseZoneA;
		private Rectangle _CollapseZoneB;
		/// <summary>
		/// Records whether a drag began collapsed, and on which side, so the end and cancel
		/// handlers can send that side its AfterExpand.
		/// </summary>
		private bool _OriginallyCollapsed;
		private TwoWayDividerState _OriginallyCollapsedState;
		private ITwoWayDividerStateChanged _ITwoWayDividerStateChanged;


		public TwoWayDivider (string aName): base (aName)
		{
			// The subclass must set the dimensions, collapsed states and DragLocation before
			// Initialize or a drag, because strand building and the drag handlers read them.
			Dragger.Enabled = true;
			Dragger.Cycle.Start += new DragCycleStartDelegate (DragCycleStartHandler);
			Dragger.Cycle.Drag  += new DragCycleDragDelegate  (DragCycleDragHandler);
			Dragger.Cycle.End   += new DragCycleEndDelegate   (DragCycleEndHandler);
			Dragger.Cycle.Cancel += new DragCycleCancelDelegate (DragCycleCancelHandler);

			Clicker.Enabled = true;
			Clicker.Cycle.Click += new ClickDelegate (ClickerClickHandler);
			
			ColorRefresher.Enabled = true;
			PropertyRefresher.Enabled = true;

			_ArrowGuide = new ArrowGuide (this);
			_TwoWayDividerState = TwoWayDividerState.Expanded;
			_SqueezableHub = new SqueezableHub ();

			_Style = GridBagStyleRegistry.Default;

			Colorizer.Colors = new XPThemeDividerColors ();

			// Empty rectangles contain no point, so clicks do nothing until SetCursor has computed
			// the zones while expanded.
			_DragZoneA = Rectangle.Empty;
			_DragZoneB = Rectangle.Empty;
		}


		#region CellStrand related

		private void CreateCellStrands ()
		{
			_StrandsA = new CellStrandCollection ();
			_StrandsB = new CellStrandCollection ();

			// The pointer is switched before each side is built so that strands reported back
			// during Divide join the right collection.
			_CellStrands = _StrandsA;
			BuildCellStrands (_DimensionA, typeof (PositiveTwoWayCellStrand));

			_CellStrands = _StrandsB;
			BuildCellStrands (_DimensionB, typeof (NegativeTwoWayCellStrand));
		}


		protected abstract void CalculateHotZones ();
		private void BuildCellStrands (AtomDimension aDimension, Type aType)
		{
			CellBinderCollection cellBinders = GetBinders (aDimension);

			object[] parameters;
			CellStrand cellStrand;
			foreach (CellBinder cellBinder in cellBinders)
			{
				// Each strand spans this divider's range toward the binder's far cell. The strand
				// type needs a public constructor taking these three arguments in this order, or
				// Activator.CreateInstance throws.
				parameters = new object[] {aDimension, cellBinder.FarCell, GetRange ()};

				cellStrand = (CellStrand) Activator.CreateInstance (aType, parameters);
				_CellStrands.Add (cellStrand);
				cellStrand.Divide (this);
			}
		}


		/// <summary>
		/// Points face strands back at this divider so their collapse and expand reports reach
		/// IFaceCellCollapse below, which re-derives the state; other strand types are left alone.
		/// </summary>
		private void HookFaceCellStrands (CellStrandCollection aStrands)
		{
			PositiveFaceCellStrand positiveFaceCellStrand;
			NegativeFaceCellStrand negativeFaceCellStrand;

			foreach (CellStrand cellStrand in aStrands)
			{
				if (cellStrand is PositiveFaceCellStrand)
				{
					positiveFaceCellStrand = (PositiveFaceCellStrand) cellStrand;
					positiveFaceCellStrand.IFaceCellCollapse = this;
				}
				else if (cellStrand is NegativeFaceCellStrand)
				{
					negativeFaceCellStrand = (NegativeFaceCellStrand) cellStrand;
					negativeFaceCellStrand.IFaceCellCollapse = this;
				}
			}
		}


		void ICellStrandDivisionCallback.StrandCreated (CellStrand aStrand)
		{
			_CellStrands.Add (aStrand);
		}
		#endregion CellStrand related


		#region Population related
		/// <summary>
		/// Side A's strands create their atoms in CellBoundsModel first, then side B's.
		/// </summary>
		private void PopulateCore ()
		{
			foreach (CellStrand cellStrand in _StrandsA)
			{
				cellStrand.CreateAtoms (CellBoundsModel);
			}

			foreach (CellStrand cellStrand in _StrandsB)
			{
				cellStrand.CreateAtoms (CellBoundsModel);
			}
		}


		public void PaintStrands ()
		{
			foreach (CellStrand cellStrand in _StrandsA)
			{
				foreach (Cell cell in cellStrand.Cells)
				{
					PaintDeck.ControlBlaster.PaintControl (cell);
				}
			}
			foreach (CellStrand cellStrand in _StrandsB)
			{
				foreach (Cell cell in cellStrand.Cells)
				{
					PaintDeck.ControlBlaster.PaintControl (cell);
				}
			}
		}
		#endregion Population related


		#region Expand/Shrink/Drag Related

		/// <summary>
		/// When side A is collapsed, the room available is side B's size, and the reverse when B is
		/// collapsed; when expanded, it stays 0. A remembered size that is zero or larger than the
		/// room, or at least 95% of it, is replaced by half the room. With room 400, remembered 390
		/// meets the limit of 380 and becomes 200, while remembered 100 stays 100. Room not above
		/// TwoWayThickness blocks the expand.
		/// </summary>
		private int AttemptProspectiveExpand (ref bool aAllowExpand)
		{
			int prospectiveExpandSize = 0;
			int prospectiveOriginalSize = _OriginalSize;

			if (_TwoWayDividerState == _CollapsedStateA)
			{
				prospectiveExpandSize = _StrandsB [0].SumSizes ();
			}
			else if (_TwoWayDividerState == _CollapsedStateB)
			{
				prospectiveExpandSize = _StrandsA [0].SumSizes ();
			}

			if (prospectiveExpandSize > Style.TwoWayThickness)
			{
				if (prospectiveOriginalSize > prospectiveExpandSize || prospectiveOriginalSize == 0)
				{
					prospectiveOriginalSize = prospectiveExpandSize / 2;
				}
				else
				{
					int maximumPoint = (int) Math.Ceiling (prospectiveExpandSize * 0.95);
					if (prospectiveOriginalSize >= maximumPoint)
					{
						prospectiveOriginalSize = prospectiveExpandSize / 2;
					}
				}
			}
			else
			{
				aAllowExpand = false;
			}

			return prospectiveOriginalSize;
		}
		
		
		/// <summary>
		/// Sizes are refreshed first because ConstrainDelta caps against them. With A at 120 and B
		/// at 300, a delta of -200 becomes -120 and a delta of 350 becomes 300. The hub is zapped
		/// in one step, outside any drag cycle.
		/// </summary>
		protected void ZapDrag (int aDelta)
		{
			_OriginalSizeA = _StrandsA [0].SumSizes ();
			_OriginalSizeB = _StrandsB [0].SumSizes ();

			int inducedDelta = ConstrainDelta (aDelta);
			ApplyDelta (inducedDelta);
			_SqueezableHub.Zap (inducedDelta);
		}


		private void UpdateDividerState ()
		{
			int sumSizeA = _StrandsA [0].SumSizes ();
			int sumSizeB = _StrandsB [0].SumSizes ();
			
			// Side A is tested first, so if both sides read zero the state becomes side A
			// collapsed.
			if (sumSizeA == 0)
			{
				_TwoWayDividerState = _CollapsedStateA;
				// _OriginalSizeA still holds the size last captured, normally before the move, so
				// the collapsed side's earlier size is kept for Expand.
				_OriginalSize = _OriginalSizeA;
			}
			else if (sumSizeB == 0)
			{
				_TwoWayDividerState = _CollapsedStateB;
				_OriginalSize = _OriginalSizeB;
			}
			else
			{
				// we have ourselves expanded
				_TwoWayDividerState = TwoWayDividerState.Expanded;
			}

			if (_ITwoWayDividerStateChanged != null)
			{
				_ITwoWayDividerStateChanged.TwoWayDividerStateChanged (this);
			}

			// Only an expanded divider re-captures the sizes; a collapsed one keeps the earlier
			// values as its limits.
			if (Expanded)
			{
				_OriginalSizeA = _StrandsA[0].SumSizes ();
				_OriginalSizeB = _StrandsB[0].SumSizes ();
			}
		}

		
		/// <summary>
		/// Same state test as UpdateDividerState, but it leaves every remembered size alone, so the
		/// limits stay at the drag-start sizes throughout the drag.
		/// </summary>
		private void UpdateDividerStateDuringDrag ()
		{
			int sumSizeA = _StrandsA [0].SumSizes ();
			int sumSizeB = _StrandsB [0].SumSizes ();

			if (sumSizeA == 0)
			{
				_TwoWayDividerState = _CollapsedStateA;
			}
			else if (sumSizeB == 0)
			{
				_TwoWayDividerState = _CollapsedStateB;
			}
			else
			{
				// we have ourselves expanded
				_TwoWayDividerState = TwoWayDividerState.Expanded;
			}

			if (_ITwoWayDividerStateChanged != null)
			{
				_ITwoWayDividerStateChanged.TwoWayDividerStateChanged (this);
			}
		}


		/// <summary>
		/// A leftward or upward (negative) move can shrink side A at most to zero, and a positive
		/// move can shrink side B at most to zero: with A 120, -150 becomes -120.
		/// </summary>
		private int ConstrainDelta (int aDelta)
		{
			int inducedDelta = aDelta;

			if (aDelta < 0 && aDelta + _OriginalSizeA < 0)
			{
				inducedDelta = -_OriginalSizeA;
			}
			else if (aDelta > 0 && aDelta > _OriginalSizeB)
			{
				inducedDelta = _OriginalSizeB;
			}

			return inducedDelta;
		}


		protected abstract IntegerRange GetRange ();
		protected abstract void ApplyDelta (int aDelta);
		protected abstract int GetDragDelta (Point aDragDelta);
		public abstract void InitializeSize ();
		#endregion Expand/Shrink/Drag Related
		

		#region Inheritable properties
		protected Cursor CollapseCursorA
		{
			get { return _CollapseCursorA; }
			set { _CollapseCursorA = value; }
		}
		
		
		protected Cursor CollapseCursorB
		{
			get { return _CollapseCursorB; }
			set { _CollapseCursorB = value; }
		}
		
		
		protected Cursor DragCursor
		{
			get { return _DragCursor; }
			set { _DragCursor = value; }
		}
		
		
		protected Cursor ExpandCursorA
		{
			get { return _ExpandCursorA; }
			set { _ExpandCursorA = value; }
		}
		
		
		protected Cursor ExpandCursorB
		{
			get { return _ExpandCursorB; }
			set { _ExpandCursorB = value; }
		}
		
		
		protected AtomDimension DimensionA
		{
			get { return _DimensionA; }
			set { _DimensionA = value; }
		}
		
		
		protected AtomDimension DimensionB
		{
			get { return _DimensionB; }
			set { _DimensionB = value; }
		}
		
		
		protected TwoWayDividerState CollapsedStateA
		{
			get { return _CollapsedStateA; }
			set { _CollapsedStateA = value; }
		}
		
		
		protected TwoWayDividerState CollapsedStateB
		{
			get { return _CollapsedStateB; }
			set { _CollapsedStateB = value; }
		}
		
		
		protected SqueezeAtom DragLocation
		{
			get { return _DragLocation; }
			set { _DragLocation = value; }
		}
		
		
		protected Rectangle CollapseZoneA
		{
			get { return _CollapseZoneA; }
			set { _CollapseZoneA = value; }
		}
		
		
		protected Rectangle CollapseZoneB
		{
			get { return _CollapseZoneB; }
			set { _CollapseZoneB = value; }
		}
		
		
		protected Rectangle DragZoneA
		{
			get { return _DragZoneA; }
			set { _DragZoneA = value; }
		}
		
		
		protected Rectangle DragZoneB
		{
			get { return _DragZoneB; }
			set { _DragZoneB = value; }
		}
		#endregion Inheritable properties


		#region Inherited methods
		public override void Initialize ()
		{
			base.Initialize ();

			CellBoundsModel.Add (this);
			CreateCellStrands ();
			PopulateCore ();

			foreach (ISqueezable squeezable in _StrandsA)
			{
				_SqueezableHub.Add (squeezable);
			}
			foreach (ISqueezable squeezable in _StrandsB)
			{
				_SqueezableHub.Add (squeezable);
			}

			HookFaceCellStrands (_StrandsA);
			HookFaceCellStrands (_StrandsB);

			_OriginalSizeA = _StrandsA [0].SumSizes ();
			_OriginalSizeB = _StrandsB [0].SumSizes ();
		}


		/// <summary>
		/// While a drag runs, the drag cursor wins. When collapsed, the cursor shows the expand
		/// direction for the collapsed side. Otherwise the zones are recomputed and collapse zones
		/// are tested before drag zones, so they take precedence where they overlap.
		/// </summary>
		public override void SetCursor ()
		{
			if (Dragger.Dragging)
			{
				Form.Cursor = _DragCursor;
				return;
			}

			if (Collapsed)
			{
				if (_TwoWayDividerState == _CollapsedStateA)
				{
					Form.Cursor = _ExpandCursorA;
					return;
				}
				else if (_TwoWayDividerState == _CollapsedStateB)
				{
					Form.Cursor = _ExpandCursorB;
					return;
				}
			}
			else
			{
				this.CalculateHotZones ();

				if (_CollapseZoneA.Contains (this.MouseMovePoint))
				{
					Form.Cursor = _CollapseCursorA;
					return;
				}
				else if (_CollapseZoneB.Contains (this.MouseMovePoint))
				{
					Form.Cursor = _CollapseCursorB;
					return;
				}
				else if (_DragZoneA.Contains (this.MouseMovePoint))
				{
					Form.Cursor = _DragCursor;
					return;
				}
				else if (_DragZoneB.Contains (this.MouseMovePoint))
				{
					Form.Cursor = _DragCursor;
				}
			}
		}
		#endregion Inherited methods




		#region Interface methods
		/// <summary>
		/// Runs BeforeExpand on the collapsed side, moves and zaps by the remembered size, marks
		/// the divider expanded and then runs AfterExpand, all between the shuttering calls.
		/// </summary>
		public void Expand ()
		{
			PaintDeck.MainPaintPlanner.BeforeTwoWayShuttering (this);

			bool allowExpand = true;
			int prospectiveOriginalSize = AttemptProspectiveExpand (ref allowExpand);

			if (allowExpand)
			{
				_OriginalSize = prospectiveOriginalSize;

				int inducedDelta = 0;

				// Reopening side A needs a positive delta, away from A, and reopening B a negative
				// one; with a remembered size of 100, A gives +100.
				if (_TwoWayDividerState == _CollapsedStateA)
				{
					inducedDelta = _OriginalSize;
					foreach (PositiveTwoWayCellStrand cellStrand in _StrandsA)
					{
						cellStrand.BeforeExpand ();
					}
				}
				else if (_TwoWayDividerState == _CollapsedStateB)
				{
					inducedDelta = -_OriginalSize;
					foreach (NegativeTwoWayCellStrand cellStrand in _StrandsB)
					{
						cellStrand.BeforeExpand ();
					}
				}
				ApplyDelta (inducedDelta);
				_SqueezableHub.Zap (inducedDelta);
				TwoWayDividerState collapsedState = _TwoWayDividerState;
				_TwoWayDividerState = TwoWayDividerState.Expanded;

				if (collapsedState == _CollapsedStateA)
				{
					foreach (PositiveTwoWayCellStrand cellStrand in _StrandsA)
					{
						cellStrand.AfterExpand ();
					}
				}
				else if (collapsedState == _CollapsedStateB)
				{
					foreach (NegativeTwoWayCellStrand cellStrand in _StrandsB)
					{
						cellStrand.AfterExpand ();
					}
				}
			}

			// The listener is told even when the expand was blocked and the state did not change.
			if (_ITwoWayDividerStateChanged != null)
			{
				_ITwoWayDividerStateChanged.TwoWayDividerStateChanged (this);
			}

			PaintDeck.MainPaintPlanner.AfterTwoWayShuttering (this);
		}


		public void Drag (int aDragDelta)
		{
			PaintDeck.MainPaintPlanner.BeforeTwoWayShuttering (this);
			// The finally block keeps the After call paired with the Before call even if the move
			// throws.
			try
			{
				ZapDrag (aDragDelta);
				UpdateDividerState ();
			}
			finally
			{
				PaintDeck.MainPaintPlanner.AfterTwoWayShuttering (this);
			}
		}
		#endregion Inherited methods


		#region Interface properties
		#region IDivider members

		public DividerColors Colors
		{
			get { return (DividerColors) Colorizer.Colors; }
			set { Colorizer.Colors = value; }
		}
		
		
		public ArrowGuide ArrowGuide
		{
			get { return _ArrowGuide; }
		}
		#endregion IDivider members


		#region IFormDivider members

		public bool Collapsed
		{
			get { return _TwoWayDividerState != TwoWayDividerState.Expanded; }
		}
		
		
		public bool CollapsedLeft
		{
			get { return _TwoWayDividerState == TwoWayDividerState.CollapsedLeft; }
		}
		
		
		public bool CollapsedRight
		{
			get { return _TwoWayDividerState == TwoWayDividerState.CollapsedRight; }
		}
		
		
		public bool CollapsedUp
		{
			get { return _TwoWayDividerState == TwoWayDividerState.CollapsedUp; }
			set { }
		}
		
		
		public bool CollapsedDown
		{
			get { return _TwoWayDividerState == TwoWayDividerState.CollapsedDown; }
			set { }
		}
		
		
		public bool Expanded
		{
			get { return _TwoWayDividerState == TwoWayDividerState.Expanded; }
		}
		
		
		public Control GuidedDivider
		{
			get { return _GuidedDivider; }
		}
		
		
		public bool IsDragging
		{
			get { return Dragger.Dragging; }
		}
		
		
		public bool IsDragEnding
		{
			get { return Dragger.DragEnding; }
		}
		
		
		public GridBagStyle Style
		{
			get { return _Style; }
		}
		#endregion IFormDivider members


		#region ITwoWayDividerState memebers

		public TwoWayDividerState TwoWayDividerState
		{
			get { return _TwoWayDividerState; }
		}
		#endregion ITwoWayDividerState memebers
		

		#region IDividerID Members
		DividerID IDividerID.DividerID
		{
			get { return _DividerID; }
			set { _DividerID = value; }
		}
		#endregion IDividerID Members


		#region ITwoWayDividerState Members
		/// <summary>
		/// Setting the current value does nothing. Up and Left both map to side A and Down and
		/// Right both map to side B, whatever the orientation, so CollapsedUp on a left-right
		/// divider collapses the left side.
		/// </summary>
		TwoWayDividerState ITwoWayDividerState.TwoWayDividerState
		{
			get { return _TwoWayDividerState; }
			set
			{
				TwoWayDividerState currentState = _TwoWayDividerState;
				if (currentState != value)
				{

					switch (value)
					{
						case TwoWayDividerState.Expanded:
						{
							Expand ();
							break;
						}
						case TwoWayDividerState.CollapsedUp:
						case TwoWayDividerState.CollapsedLeft:
						{
							CollapseA ();
							break;
						}
						case TwoWayDividerState.CollapsedDown:
						case TwoWayDividerState.CollapsedRight:
						{
							CollapseB ();
							break;
						}
						default:
						{
							// Any other enum value throws.
							throw new Exception (this.GetType ().FullName + string.Format (".set_TwoWayDividerState(): Unsupported TwoWayDividerState {0}", value));
						}
					}
				}
			}
		}
		#endregion ITwoWayDividerState Members

		#region IDividerState Members

		DividerState IDividerState.DividerState
		{
			get 
			{
				if (_TwoWayDividerState == TwoWayDividerState.Expanded)
				{
					return DividerState.Expanded;
				}
				return DividerState.Collapsed;
			}
			// The one-way state cannot be set on this divider; every set throws.
			set { throw new Exception (this.GetType ().FullName + ".set_DividerState(): Not supported for two-way divider."); }
		}
        #endregion IDividerState Members

		
		#region IFaceCellCollapse Members
		/// <summary>
		/// A face strand's collapse or expand changes the side sizes, so the state is read back
		/// from them.
		/// </summary>
		void IFaceCellCollapse.Collapse (CellStrand aCellStrand, Cell aCell)
		{
			UpdateDividerState ();
		}
		
		
		void IFaceCellCollapse.Expand (CellStrand aCellStrand, Cell aCell)
		{
			UpdateDividerState ();
		}
		#endregion IFaceCellCollapse Members


		#region IFormResizeComplete Members
		/// <summary>
		/// After a form resize an expanded divider re-captures its side sizes; a collapsed one
		/// keeps the sizes it had before collapsing.
		/// </summary>
		void IFormResizeComplete.Complete ()
		{
			if (Expanded)
			{
				_OriginalSizeA = _StrandsA [0].SumSizes ();
				_OriginalSizeB = _StrandsB [0].SumSizes ();
			}
		}
		#endregion IFormResizeComplete Members


		#region IGuidedDivider Members
		Control IGuidedDivider.GuidedDivider
		{
			get { return _GuidedDivider; }
			set { _GuidedDivider = value; }
		}
		#endregion IGuidedDivider Members

		#endregion Interface properties


		#region Inherited properties
		/// <summary>
		/// Optional listener, notified after collapse, expand and every state update; null means
		/// nobody is told.
		/// </summary>
		public ITwoWayDividerStateChanged ITwoWayDividerStateChanged
		{
			get { return _ITwoWayDividerStateChanged; }
			set { _ITwoWayDividerStateChanged = value; }
		}
		#endregion Inherited properties


		#region Event handlers
		#region Collapase-related
		/// <summary>
		/// Remembers side A's size, moves toward A by that amount so A shrinks to zero, zaps the
		/// hub by the same delta and then tells A's strands to collapse. The state is set first,
		/// before the move.
		/// </summary>
		protected void CollapseA ()
		{
			PaintDeck.MainPaintPlanner.BeforeTwoWayShuttering (this);

			_TwoWayDividerState = _CollapsedStateA;
			_OriginalSize = _StrandsA [0].SumSizes ();
			int inducedDelta = -_OriginalSize;

			ApplyDelta (inducedDelta);
			_SqueezableHub.Zap (inducedDelta);
			foreach (PositiveTwoWayCellStrand cellStrand in _StrandsA)
			{
				cellStrand.Collapse ();
			}
			
			if (_ITwoWayDividerStateChanged != null)
			{
				_ITwoWayDividerStateChanged.TwoWayDividerStateChanged (this);
			}

			PaintDeck.MainPaintPlanner.AfterTwoWayShuttering (this);
		}


		/// <summary>
		/// Mirror of CollapseA: side B's size is remembered and the delta is positive, toward B.
		/// </summary>
		protected void CollapseB ()
		{
			PaintDeck.MainPaintPlanner.BeforeTwoWayShuttering (this);

			_TwoWayDividerState = _CollapsedStateB;
			_OriginalSize = _StrandsB [0].SumSizes ();
			int inducedDelta = _OriginalSize;

			ApplyDelta (inducedDelta);
			_SqueezableHub.Zap (inducedDelta);
			foreach (NegativeTwoWayCellStrand cellStrand in _StrandsB)
			{
				cellStrand.Collapse ();
			}
			
			if (_ITwoWayDividerStateChanged != null)
			{
				_ITwoWayDividerStateChanged.TwoWayDividerStateChanged (this);
			}

			PaintDeck.MainPaintPlanner.AfterTwoWayShuttering (this);
		}
		#endregion Collapase-related


		#region Drag-related
		/// <summary>
		/// A drag may start from a collapsed side: that side gets BeforeExpand and the state is
		/// forced to expanded. The sizes are then captured as drag limits before the squeezables
		/// start.
		/// </summary>
		private void DragCycleStartHandler ()
		{
			_OriginallyCollapsed = Collapsed;
			if (_OriginallyCollapsed)
			{
				if (_TwoWayDividerState == _CollapsedStateA)
				{
					_OriginallyCollapsedState = _CollapsedStateA;
					foreach (PositiveTwoWayCellStrand cellStrand in _StrandsA)
					{
						cellStrand.BeforeExpand ();
					}
				}
				else if (_TwoWayDividerState == _CollapsedStateB)
				{
					_OriginallyCollapsedState = _CollapsedStateB;
					foreach (NegativeTwoWayCellStrand cellStrand in _StrandsB)
					{
						cellStrand.BeforeExpand ();
					}
				}
			}
			_TwoWayDividerState = TwoWayDividerState.Expanded;

			_OriginalSizeA = _StrandsA [0].SumSizes ();
			_OriginalSizeB = _StrandsB [0].SumSizes ();

			_SqueezableHub.Start ();
			((ISqueezable) _DragLocation).Start ();
		}


		/// <summary>
		/// The raw drag component is capped by the drag-start sizes before the hub and drag
		/// location are squeezed, so neither side goes below zero.
		/// </summary>
		private void DragCycleDragHandler (Point aDragDelta)
		{
			PaintDeck.MainPaintPlanner.BeforeTwoWayShuttering (this);

			int delta = GetDragDelta (aDragDelta);
			delta = ConstrainDelta (delta);
			
			_SqueezableHub.Squeeze (delta);
			((ISqueezable) _DragLocation).Squeeze (delta);

			// The drag variant keeps the drag-start limits while the state still follows the sizes
			// live.
			UpdateDividerStateDuringDrag ();

			PaintDeck.MainPaintPlanner.AfterTwoWayShuttering (this);
		}


		/// <summary>
		/// The squeezes are ended before the state is read back, so the final sizes decide the
		/// state and any remembered size. An originally collapsed side then gets AfterExpand, and
		/// the side that ends at zero gets Collapse; a drag that starts and ends with A collapsed
		/// runs BeforeExpand, AfterExpand and then Collapse on A.
		/// </summary>
		private void DragCycleEndHandler ()
		{
			PaintDeck.MainPaintPlanner.BeforeTwoWayShuttering (this);

			_SqueezableHub.End ();
			((ISqueezable) _DragLocation).End ();
			UpdateDividerState ();

			if (_OriginallyCollapsed)
			{
				_OriginallyCollapsed = false;
				if (_OriginallyCollapsedState == _CollapsedStateA)
				{
					foreach (PositiveTwoWayCellStrand cellStrand in _StrandsA)
					{
						cellStrand.AfterExpand ();
					}
				}
				else if (_OriginallyCollapsedState == _CollapsedStateB)
				{
					foreach (NegativeTwoWayCellStrand cellStrand in _StrandsB)
					{
						cellStrand.AfterExpand ();
					}
				}
			}

			if (Collapsed)
			{
				if (_TwoWayDividerState == _CollapsedStateA)
				{
					foreach (PositiveTwoWayCellStrand cellStrand in _StrandsA)
					{
						cellStrand.Collapse ();
					}
				}
				else if (_TwoWayDividerState == _CollapsedStateB)
				{
					foreach (NegativeTwoWayCellStrand cellStrand in _StrandsB)
					{
						cellStrand.Collapse ();
					}
				}
			}


			PaintDeck.MainPaintPlanner.AfterTwoWayShuttering (this);
		}


		/// <summary>
		/// The squeezables restore sizes, the originally collapsed side gets its AfterExpand and
		/// the state is read back from the restored sizes.
		/// </summary>
		private void DragCycleCancelHandler ()
		{
			_SqueezableHub.Cancel ();
			((ISqueezable) _DragLocation).Cancel ();

			if (_OriginallyCollapsed)
			{
				_OriginallyCollapsed = false;
				if (_OriginallyCollapsedState == _CollapsedStateA)
				{
					foreach (PositiveTwoWayCellStrand cellStrand in _StrandsA)
					{
						cellStrand.AfterExpand ();
					}
				}
				else if (_OriginallyCollapsedState == _CollapsedStateB)
				{
					foreach (NegativeTwoWayCellStrand cellStrand in _StrandsB)
					{
						cellStrand.AfterExpand ();
					}
				}
			}
			// The drag variant is used so the remembered sizes from the drag start are left
			// unchanged.
			UpdateDividerStateDuringDrag ();
		}
		#endregion Drag-related


		#region Click-related
		/// <summary>
		/// A click while collapsed always expands. Otherwise it tests the drag zones last computed
		/// by SetCursor, and each of them includes its collapse zone in the left-right layout: a
		/// click in zone A collapses A and a click in zone B collapses B.
		/// </summary>
		private void ClickerClickHandler (Control aControl)
		{
			if (Collapsed)
			{
				Expand ();
				return;
			}
			if (_DragZoneA.Contains (this.MouseUpPoint))
			{
				CollapseA ();
				return;
			}
			if (_DragZoneB.Contains (this.MouseUpPoint))
			{
				CollapseB ();
			}
		}
		#endregion Click-related
		#endregion Event handlers
	}
}
