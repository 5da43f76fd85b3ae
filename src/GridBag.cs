/*
 * Builds a layout grid of cells from a single workspace cell and fixes it before use. The
 * workspace gets zero-size, hard right and bottom NullDivider borders. Each cell later divided
 * from a registered cell is registered through its Divided event; dividers are also listed
 * separately and report state changes back here. Initialize gives the model and borders to the
 * resize controller, initializes each cell through a registered controller or by itself, then
 * resizes once so the borders meet the client rectangle. After that no cell may be added; before
 * it, the size may change only while the workspace is alone. A Menubar child is reparented into
 * MenubarCell.
 */
using System;
using System.Drawing;
using quavono;

namespace quavono
{
	/// <summary>
	/// Collection class for the <see cref="Cell"/>s used to render a <see cref="Form"/>
	/// or nested compound <see cref="Control"/>.
	/// </summary>
	public class GridBag : ControlOverlay, IResize, IDividerStateChanged, ITwoWayDividerStateChanged
	{
		/// <summary>
		/// Controllers made during Initialize, one for each cell whose type has a registered
		/// controller.
		/// </summary>
		private ICellControllerCollection _CellControllers;
		private CellBoundsModel _CellBoundsModel;
		private ContainerCell _WorkspaceCell;
		/// <summary>
		/// Every registered cell, in the order added; Initialize walks this order.
		/// </summary>
		private CellCollection _Cells;
		private ResizeController _ResizeController;
		private NullDivider _RightResizeBorder;
		private NullDivider _BottomResizeBorder;
		private ICellStrandCreated _ICellStrandCreated;
		/// <summary>
		/// The subset of _Cells that are Divider or TwoWayDivider.
		/// </summary>
		private CellCollection _Dividers;
		private ContainerCell _MenubarCell;
		private Menubar _Menubar;
		/// <summary>
		/// Set while AfterChildAdded reparents the menubar, so a nested call for the same menubar
		/// skips the reparenting block.
		/// </summary>
		private bool _ParentingMenubar;

		public GridBag()
		{
			InitializeFields();
			CreateWorkspaceCell(typeof(ContainerCell), WidthHardness.Soft, HeightHardness.Soft);
		}
		
		public GridBag(WidthHardness aWidthHardness, HeightHardness aHeightHardness)
		{
			InitializeFields();
			CreateWorkspaceCell(typeof(ContainerCell), aWidthHardness, aHeightHardness);
		}
		
		public GridBag(Type aWorkspaceCellType, WidthHardness aWidthHardness, HeightHardness aHeightHardness)
		{
			InitializeFields();
			CreateWorkspaceCell(aWorkspaceCellType, aWidthHardness, aHeightHardness);
		}
		
		private void CreateWorkspaceCell(Type aWorkspaceCellType, WidthHardness aWidthHardness, HeightHardness aHeightHardness)
		{
			object[] lConstructorArguments = new object[]{"Workspace", aWidthHardness, aHeightHardness};
			// The type needs a public constructor taking a name, WidthHardness and HeightHardness,
			// or CreateInstance throws MissingMethodException; the cast fails unless the type is a
			// ContainerCell.
			_WorkspaceCell = (ContainerCell) Activator.CreateInstance(aWorkspaceCellType, lConstructorArguments);
			// The constructors run InitializeFields first, so the workspace starts at 992 by 716.
			_WorkspaceCell.Bounds.Size = Bounds.Size;
			
			_RightResizeBorder = (NullDivider) _WorkspaceCell.Divide("RightResizeBorder", typeof(NullDivider), CellSide.Right, 0, WidthHardness.Hard, HeightHardness.Hard);
			_BottomResizeBorder = (NullDivider) _WorkspaceCell.Divide("BottomResizeBorder", typeof(NullDivider), CellSide.Bottom, 0, WidthHardness.Hard, HeightHardness.Hard);
			
			// Only the workspace is added here; the borders are divided off before AddCell
			// subscribes to Divided, so they stay out of the cells and reach the resize controller
			// directly in Initialize.
			AddCell(_WorkspaceCell);
		}
		
		private void InitializeFields()
		{
			_Cells = new CellCollection();
			_Dividers = new CellCollection();
			_CellControllers = new ICellControllerCollection();
			_CellBoundsModel = new CellBoundsModel();
			_ResizeController = new ResizeController();
			// Copies a field that is still null at this point; the ICellStrandCreated setter
			// passes a later value on to the resize controller.
			_ResizeController.ICellStrandCreated = _ICellStrandCreated;
			Bounds.ResizeListeners.Add(this);
			Bounds.Size = new Size(992, 716);
		}

		private void CellDividedHandler(Cell aCell, Cell aNewCell)
		{
			AddCell(aNewCell);
		}

		/// <summary>
		/// Every cell shares one bounds model and has this GridBag as its parent; subscribing to
		/// Divided makes later splits register themselves in turn.
		/// </summary>
		private void AddCell(Cell aCell)
		{
			if (_ResizeController.Initialized)
			{
				throw new Exception(GetType().FullName + ".AddCell(): Cannot add cells after GridBag has initialized.");
			}
			
			aCell.CellBoundsModel = _CellBoundsModel;
			_Cells.Add(aCell);
			aCell.Parent = this;

			if (aCell is Divider || aCell is TwoWayDivider)
			{
				_Dividers.Add(aCell);
			}

			if (aCell is Divider)
			{
				((Divider) aCell).IDividerStateChanged = this;
			}
			else if (aCell is TwoWayDivider)
			{
				((TwoWayDivider) aCell).ITwoWayDividerStateChanged = this;
			}

			aCell.Divided += new CellDividedDelegate(CellDividedHandler);
		}
		
		/// <summary>
		/// Uses the controller the registry creates for the cell's runtime type; with none, the
		/// cell initializes itself.
		/// </summary>
		private void InitializeCell(Cell aCell)
		{
			ICellController lICellController = CellControllerRegistry.Create(aCell.GetType());

			if (lICellController != null)
			{
				_CellControllers.Add(lICellController);
				lICellController.Initialize(aCell);
			}
			else
			{
				aCell.Initialize();
			}
		}

		protected override void ColorsChanged()
		{
			if (_WorkspaceCell != null)
			{
				_WorkspaceCell.Colors.Fill = Colors.Fill;
			}
		}

		protected override void SizeChanged(Size aNewSize, Size aOldSize, Size aDelta)
		{
			// Before initialization a grid of several cells cannot be resized, and a lone
			// workspace simply follows the new size. After initialization this method does
			// nothing; resizing goes through IResize.
			if (! _ResizeController.Initialized && _Cells.Count > 1)
			{
				throw new Exception(GetType().FullName + ".SizeChanged(): Cannot change GridBag size until initialized.");
			}
			
			if (_Cells.Count == 1 && ! _ResizeController.Initialized)
			{
				_Cells[0].Bounds.Size = Bounds.Size;
			}
		}
		
		protected override void AfterChildAdded(Control aChildControl)
		{
			// The check comes before any reparenting, so a Menubar added without a MenubarCell
			// throws.
			if (_MenubarCell == null && aChildControl is Menubar)
			{
				throw new Exception(GetType().FullName + ".AfterChildAdded(): Menubar cannot be parented to GridBag when MenubarCell is null.");
			}
			
			if (aChildControl is Menubar && ! _ParentingMenubar)
			{
				_ParentingMenubar = true;
				_Menubar = (Menubar) aChildControl;
				_Menubar.Parent = _MenubarCell;
				_ParentingMenubar = false;
			}
		}

		protected override void AfterChildRemoved(Control aChildControl)
		{
			if (aChildControl is Menubar)
			{
				_Menubar = null;
			}
		}
		
		public void Initialize(IGetClientRectangle aIGetClientRectangle)
		{
			// The controller is initialized first, so from here on AddCell throws and SizeChanged
			// stops copying the size into a lone workspace.
			_ResizeController.Initialize(aIGetClientRectangle, _CellBoundsModel, _RightResizeBorder, _BottomResizeBorder);
			Bounds.Size = aIGetClientRectangle.ClientRectangle.Size;

			foreach (Cell aCell in _Cells)
			{
				InitializeCell(aCell);
			}

			// The borders' far edges give the grid's current extent. Borders ending at 992 and 716
			// in a 1000 by 700 client give deltas 8 and -16, applied in one resize pass.
			Size lBorderSize = new Size(_RightResizeBorder.Bounds.Right, _BottomResizeBorder.Bounds.Bottom);
			Size lClientSize = aIGetClientRectangle.ClientRectangle.Size;
			int lWidthDelta = lClientSize.Width - lBorderSize.Width;
			int lHeightDelta = lClientSize.Height - lBorderSize.Height;
			
			_ResizeController.StartResize();
			_ResizeController.Resize(lWidthDelta, lHeightDelta);
			_ResizeController.EndResize();
		}
		
		protected ResizeController ResizeController
		{
			get
			{
				return _ResizeController;
			}
		}
		
		public CellBoundsModel CellBoundsModel
		{
			get
			{
				return _CellBoundsModel;
			}
		}

		public CellCollection Cells
		{
			get
			{
				return _Cells;
			}
		}
		
		public CellCollection Dividers
		{
			get
			{
				return _Dividers;
			}
		}
		
		public ContainerCell WorkspaceCell
		{
			get
			{
				return _WorkspaceCell;
			}
		}
		
		public NullDivider RightResizeBorder
		{
			get
			{
				return _RightResizeBorder;
			}
		}
		
		public NullDivider BottomResizeBorder
		{
			get
			{
				return _BottomResizeBorder;
			}
		}

		public ContainerCell MenubarCell
		{
			get
			{
				return _MenubarCell;
			}
			
			// A non-null cell must be one of Cells; null is refused while a menubar is parented.
			set
			{
				_MenubarCell = value;
				
				if (_MenubarCell != null)
				{
					if (_Cells.IndexOf(_MenubarCell) == -1)
					{
						throw new Exception(this.GetType().FullName + string.Format(".set_MenubarCell(): {0} not in GridBag.", _MenubarCell.GetType().Name));
					}
				}
				else if (_Menubar != null)
				{
					throw new Exception(this.GetType().FullName + ".set_MenubarCell(): Cannot set MenubarCell to null when Menubar still exists.");
				}
			}
		}

		public ICellStrandCreated ICellStrandCreated
		{
			get
			{
				return _ICellStrandCreated;
			}
			
			set
			{
				_ICellStrandCreated = value;
				_ResizeController.ICellStrandCreated = value;
			}
		}

		/// <summary>
		/// IResize calls go straight to the resize controller; Cancel does nothing.
		/// </summary>
		void IResize.Start()
		{
			_ResizeController.StartResize();
		}

		void IResize.Resize(int aWidthDelta, int aHeightDelta)
		{
			_ResizeController.Resize(aWidthDelta, aHeightDelta);
		}
		
		void IResize.End()
		{
			_ResizeController.EndResize();
		}
		
		void IResize.Cancel()
		{}
		
		/// <summary>
		/// Divider state changes are received here but not acted on.
		/// </summary>
		void IDividerStateChanged.DividerStateChanged(Divider aDivider)
		{}
		
		void ITwoWayDividerStateChanged.TwoWayDividerStateChanged(TwoWayDivider aTwoWayDivider)
		{}
	}
}
