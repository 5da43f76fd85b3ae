/*
 * Defines a set of GridBag layouts. Each constructor splits a workspace into named regions, and
 * read-only properties then expose those regions. Every constructor calls Divide on WorkspaceCell,
 * or on a cell already cut from it. Each call passes a region name, the type to create and the
 * side to cut from. Sized regions also get a length or CellPercentage, and some get width and
 * height hardness. The result is cast to the expected cell or divider type, and a mismatch throws
 * InvalidCastException. Statement order matters where one region copies another's Bounds or a
 * divider's ArrowGuide is given a second divider, because the referenced field must already be
 * assigned.
 */
namespace quavono
{
    /// <summary>
    /// Builds the fullest layout in this group: a menubar, a toolbar strip that cannot be dragged,
    /// left and right columns each split into two cells, and a basement along the bottom. Each
    /// region gets its own divider. The attributes above name the same kinds of regions the
    /// constructor creates, as they do on every class here.
    /// </summary>
    [LeftShutter]
    [LeftShutterDivided]
    [MenubarAttribute]
    [Toolbar]
    [RightShutterDivided]
    [RightShutter]
    [BasementAttribute]
    public class Parapet : GridBag
    {
        /// <summary>
        /// These fields are assigned only in the constructor. After construction, each property
        /// returns the same object on every read.
        /// </summary>
        ContainerCell _TopRightCell;
        ContainerCell _BottomRightCell;
        RightDivider _RightDivider;
        UpDownDivider _RightUpDownDivider;
        LeftDivider _LeftDivider;
        ContainerCell _TopLeftCell;
        ContainerCell _BottomLeftCell;
        UpDownDivider _LeftUpDownDivider;
        ContainerCell _BasementCell;
        DownDivider _BasementDivider;
        ContainerCell _ToolbarCell;
        UpDivider _ToolbarDivider;

        /// <summary>
        /// The order of calls matters here. The right column is cut before the left because the
        /// left copies its width. Both inner splits exist before their dividers are passed to an
        /// ArrowGuide.
        /// </summary>
        public Parapet()
        {
            // The menubar height is read from MenuStyleRegistry.Default when the layout is
            // constructed, not from a constant in this class.
            MenubarCell = (ContainerCell) WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
            // The toolbar strip is sized from TackleBox.Sizes.ToolbarHeight. Other layouts in this
            // file reuse the same value as a palette width.
            _ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
            // The divider is requested after its toolbar, from the same Top side. Like every
            // divider in this file, it gets no size argument.
            _ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
            // Turning off IsDraggable on this divider is the only change made to it here. Every
            // toolbar divider in this file gets the same setting right after it is created.
            _ToolbarDivider.IsDraggable = false;
            // The right column is requested as one third, given as a CellPercentage rather than a
            // fixed length, and no hardness values are passed.
            _TopRightCell = (ContainerCell) WorkspaceCell.Divide("TopRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.OneThird);
            _RightDivider = (RightDivider) WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
            // The right column is split again. Its bottom third becomes a separate cell, hard in
            // both directions. The divider for that split is also cut from _TopRightCell on its
            // Bottom side.
            _BottomRightCell = (ContainerCell) _TopRightCell.Divide("BottomRightCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
            _RightUpDownDivider = (UpDownDivider) _TopRightCell.Divide("RightUpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
            // The left column gets the right column's current width instead of a percentage. For
            // example, if _TopRightCell.Bounds.Width reads 300 here, the left column is requested
            // at 300 with hard width and height. Moving this before the right column is cut would
            // dereference a null field and throw NullReferenceException.
            _TopLeftCell = (ContainerCell) WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, _TopRightCell.Bounds.Width, WidthHardness.Hard, HeightHardness.Hard);
            _LeftDivider = (LeftDivider) WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
            // The left split differs from the right one. It asks for two thirds with a soft
            // height, and its divider is cut from the new bottom cell's Top side rather than from
            // the top cell.
            _BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft);
            _LeftUpDownDivider = (UpDownDivider) _BottomLeftCell.Divide("LeftUpDownDivider", typeof(UpDownDivider), CellSide.Top);
            // Each column divider's ArrowGuide is given the up-down divider inside the same
            // column. Both fields must be assigned before these calls, or null would be passed.
            _RightDivider.ArrowGuide.SetGuidingDivider(_RightUpDownDivider);
            _LeftDivider.ArrowGuide.SetGuidingDivider(_LeftUpDownDivider);
            // The basement is cut after both columns and their dividers, taking one third from the
            // Bottom of WorkspaceCell.
            _BasementCell = (ContainerCell)WorkspaceCell.Divide("Basement", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird);
            _BasementDivider = (DownDivider)WorkspaceCell.Divide("BasementDivider", typeof(DownDivider), CellSide.Bottom);
        }

        /// <summary>
        /// These are read-only accessors with no setters. Callers can reach the regions and
        /// dividers but cannot replace them with other objects.
        /// </summary>
        public ContainerCell TopRightCell
        {
            get { return _TopRightCell;}
        }

        public ContainerCell BottomRightCell
        {
            get { return _BottomRightCell; }
        }

        public RightDivider RightDivider
        {
            get { return _RightDivider; }
        }

        public UpDownDivider RightUpDownDivider
        {
            get { return _RightUpDownDivider; }
        }

        public LeftDivider LeftDivider
        {
            get { return _LeftDivider; }
        }

        public ContainerCell TopLeftCell
        {
            get { return _TopLeftCell; }
        }

        public ContainerCell BottomLeftCell
        {
            get { return _BottomLeftCell; }
        }

        public UpDownDivider LeftUpDownDivider
        {
            get { return _LeftUpDownDivider; }
        }

        public ContainerCell BasementCell
        {
            get { return _BasementCell; }
        }

        public DownDivider BasementDivider
        {
            get { return _BasementDivider; }
        }

        /// <summary>
        /// ToolbarCell and ToolbarDivider expose the strip created right after the menubar,
        /// including the divider whose dragging was turned off.
        /// </summary>
        public ContainerCell ToolbarCell
        {
            get { return _ToolbarCell; }
        }

        public UpDivider ToolbarDivider
        {
            get { return _ToolbarDivider; }
        }
    }

    /// <summary>
    /// A two-column layout with no menubar or toolbar. The left column is split into top and bottom
    /// cells, and the right column is sized from the left column's width.
    /// </summary>
    [LeftShutter]
    [RightShutter]
    [LeftShutterDivided]
    public class Parlor : GridBag
    {
        ContainerCell _TopLeftCell;
        ContainerCell _BottomLeftCell;
        ContainerCell _RightCell;
        LeftDivider _LeftDivider;
        RightDivider _RightDivider;
        UpDownDivider _UpDownDivider;

        /// <summary>
        /// This reverses Parapet's order: the left column is cut first because the right column
        /// copies its width.
        /// </summary>
        public Parlor()
        {
            // The left column is requested as one third of WorkspaceCell, hard in both directions.
            _TopLeftCell = (ContainerCell) WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
            _LeftDivider = (LeftDivider) WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
            // Two thirds of the left column become BottomLeftCell with soft height. The divider
            // for this split is then cut from that bottom cell's Top side, the same arrangement
            // Parapet uses on its left.
            _BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.TwoThirds, WidthHardness.Hard, HeightHardness.Soft);
            _UpDownDivider = (UpDownDivider) _BottomLeftCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Top);
            // The right column takes the left column's width as read here. If
            // _TopLeftCell.Bounds.Width reads 250, the right column is requested at 250. Unlike
            // the left column, it passes no hardness values.
            _RightCell = (ContainerCell) WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, _TopLeftCell.Bounds.Width);
            _RightDivider = (RightDivider) WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
            // Only the left divider receives a guiding divider, since the right column has no
            // inner split.
            _LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
        }

        public ContainerCell TopLeftCell
        {
            get { return _TopLeftCell; }
        }

        public ContainerCell BottomLeftCell
        {
            get { return _BottomLeftCell; }
        }

        public ContainerCell RightCell
        {
            get { return _RightCell; }
        }

        public LeftDivider LeftDivider
        {
            get { return _LeftDivider; }
        }

        public UpDownDivider UpDownDivider
        {
            get { return _UpDownDivider; }
        }

        public RightDivider RightDivider
        {
            get { return _RightDivider; }
        }        
    }

    /// <summary>
    /// Built along the top and bottom edges. A basement is split into left and right cells, and an
    /// attic at the top is sized from the basement's height. There is no menubar or toolbar.
    /// </summary>
    [BasementDivided]
    [AtticAttribute]
    [BasementAttribute]
    public class Parquet : GridBag
    {
        ContainerCell _BasementLeftCell;
        ContainerCell _BasementRightCell;
        LeftRightDivider _LeftRightDivider;
        DownDivider _DownDivider;
        UpDivider _UpDivider;
        ContainerCell _AtticCell;

        /// <summary>
        /// The basement and its inner split come first because the attic reads the basement cell's
        /// height.
        /// </summary>
        public Parquet()
        {
            // BasementLeftCell starts as the bottom third of WorkspaceCell, hard in both
            // directions. The next line cuts its right part from it.
            _BasementLeftCell = (ContainerCell)WorkspaceCell.Divide("BasementLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneThird, WidthHardness.Hard, HeightHardness.Hard);
            // Two thirds of the basement cell, cut from its Right side with soft width and hard
            // height, become BasementRightCell.
            _BasementRightCell = (ContainerCell) _BasementLeftCell.Divide("BasementRightCell", typeof(ContainerCell), CellSide.Right, CellPercentage.TwoThirds, WidthHardness.Soft, HeightHardness.Hard);
            // The LeftRightDivider is cut from the right basement cell's Left side. It sits
            // between the two basement cells and is later used as a guide.
            _LeftRightDivider = (LeftRightDivider) _BasementRightCell.Divide("LeftRightDivider", typeof(LeftRightDivider), CellSide.Left);
            // The attic copies _BasementLeftCell.Bounds.Height as read here, so a reading of 200
            // requests an attic of 200. This must follow the basement cut. No hardness values are
            // passed.
            _AtticCell = (ContainerCell) WorkspaceCell.Divide("Attic", typeof(ContainerCell), CellSide.Top, _BasementLeftCell.Bounds.Height);
            // Both outer dividers are cut from WorkspaceCell only after the attic and basement
            // exist, on the Top and Bottom sides respectively.
            _UpDivider = (UpDivider) WorkspaceCell.Divide("UpDivider", typeof(UpDivider), CellSide.Top);
            _DownDivider = (DownDivider) WorkspaceCell.Divide("DownDivider", typeof(DownDivider), CellSide.Bottom);
            // The bottom edge divider is guided by the divider inside the basement, the same
            // pairing the column layouts use.
            _DownDivider.ArrowGuide.SetGuidingDivider(_LeftRightDivider);

        }

        /// <summary>
        /// Read-only accessors over the constructor's fields, with no setters.
        /// </summary>
        public ContainerCell BasementLeftCell
        {
            get { return _BasementLeftCell; }
        }
        
        public ContainerCell BasementRightCell
        {
            get { return _BasementRightCell; }
        }

        public LeftRightDivider LeftRightDivider
        {
            get { return _LeftRightDivider; }
        }

        public UpDivider UpDivider
        {
            get { return _UpDivider; }
        }        

        public ContainerCell AtticCell
        {
            get { return _AtticCell; }
        }

        public DownDivider DownDivider
        {
            get { return _DownDivider; }
        }
        
    }

    /// <summary>
    /// The smallest layout with a menubar. It has one non-draggable toolbar strip and a narrow
    /// palette on the right, with no shutter columns.
    /// </summary>
    [MenubarAttribute]
    [Toolbar]
    [PaletteRight]
    public class Pendant : GridBag
    {
        ContainerCell _ToolbarCell;
        UpDivider _ToolbarDivider;
        ContainerCell _PaletteRightCell;

        /// <summary>
        /// The menubar, toolbar and toolbar divider are cut in the same order as in Parapet. The
        /// palette is cut last.
        /// </summary>
        public Pendant()
        {
            MenubarCell = (ContainerCell) WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
            _ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
            _ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
            _ToolbarDivider.IsDraggable = false;
            // The palette width reuses TackleBox.Sizes.ToolbarHeight, so a toolbar height of 32
            // requests a palette 32 wide. Hard width and soft height are passed, the same pair
            // used for every palette cell in this file.
            _PaletteRightCell = (ContainerCell) WorkspaceCell.Divide("PaletteRightCell", typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);
        }

        /// <summary>
        /// Read-only accessors; the palette and toolbar objects are fixed once the constructor
        /// finishes.
        /// </summary>
        public ContainerCell ToolbarCell
        {
            get { return _ToolbarCell; }
        }

        public UpDivider ToolbarDivider
        {
            get { return _ToolbarDivider; }
        }

        public ContainerCell PaletteRightCell
        {
            get { return _PaletteRightCell; }
        }

    }

    /// <summary>
    /// Like Pendant, plus a single unsplit left column of one third with its own divider.
    /// </summary>
    [PaletteRight]
    [MenubarAttribute]
    [Toolbar]
    [LeftShutter]
    public class Peristyle : GridBag
    {
        ContainerCell _LeftCell;
        LeftDivider _LeftDivider;
        ContainerCell _ToolbarCell;
        UpDivider _ToolbarDivider;
        ContainerCell _PaletteRightCell;        

        /// <summary>
        /// The left column is cut after the toolbar divider and before the palette, so it is
        /// requested from what WorkspaceCell holds at that point.
        /// </summary>
        public Peristyle()
        {
            MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
            _ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
            _ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
            _ToolbarDivider.IsDraggable = false;
            // The left column passes no hardness values. It has no inner split, so no ArrowGuide
            // is set in this layout.
            _LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
            _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
            // The palette is cut from the Right side and uses the toolbar height as its width.
            _PaletteRightCell = (ContainerCell) WorkspaceCell.Divide("PaletteRightCell", typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);
        }

        /// <summary>
        /// Read-only accessors over the constructor's fields.
        /// </summary>
        public ContainerCell LeftCell
        {
            get { return _LeftCell; }
        }

        public LeftDivider LeftDivider
        {
            get { return _LeftDivider; }
        }

        public ContainerCell ToolbarCell
        {
            get { return _ToolbarCell; }
        }

        public UpDivider ToolbarDivider
        {
            get { return _ToolbarDivider; }
        }

        public ContainerCell PaletteRightCell
        {
            get { return _PaletteRightCell; }
        }
    }
    /// <summary>
    /// Like Peristyle, but the left column is split into halves with a guided divider between them.
    /// </summary>
    [MenubarAttribute]
    [Toolbar]
    [PaletteRight]
    [LeftShutterDivided]
    [LeftShutter]
    public class Pilaster : GridBag
    {
        ContainerCell _TopLeftCell;
        ContainerCell _BottomLeftCell;
        LeftDivider _LeftDivider;
        UpDownDivider _UpDownDivider;
        ContainerCell _ToolbarCell;
        UpDivider _ToolbarDivider;
        ContainerCell _PaletteRightCell;

        /// <summary>
        /// The order of cuts runs menubar, toolbar, toolbar divider, left column, its inner split
        /// and guide, then palette.
        /// </summary>
        public Pilaster()
        {
            MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
            _ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
            _ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
            _ToolbarDivider.IsDraggable = false;
            // The left column is one third with no hardness values.
            _TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
            _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
            // The bottom half is cut from the top cell with hard width and height. The divider
            // comes from _TopLeftCell's Bottom side, which matches Parapet's right column rather
            // than its left.
            _BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneHalf, WidthHardness.Hard, HeightHardness.Hard);
            _UpDownDivider = (UpDownDivider) _TopLeftCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
            // The guide is set only after both the left divider and the inner divider are
            // assigned.
            _LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
            // The palette is cut after the whole left column is built, with hard width and soft
            // height.
            _PaletteRightCell = (ContainerCell) WorkspaceCell.Divide("PaletteRightCell", typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);
        }

        /// <summary>
        /// Read-only accessors over the constructor's fields.
        /// </summary>
        public ContainerCell TopLeftCell
        {
            get { return _TopLeftCell; }
        }

        public ContainerCell BottomLeftCell
        {
            get { return _BottomLeftCell; }
        }

        public LeftDivider LeftDivider
        {
            get { return _LeftDivider; }
        }

        public UpDownDivider UpDownDivider
        {
            get { return _UpDownDivider; }
        }

        public ContainerCell ToolbarCell
        {
            get { return _ToolbarCell; }
        }

        public UpDivider ToolbarDivider
        {
            get { return _ToolbarDivider; }
        }

        public ContainerCell PaletteRightCell
        {
            get { return _PaletteRightCell; }
        }


    }

    /// <summary>
    /// Menubar, toolbar, left and right columns of equal starting width, and a right palette, with
    /// no inner splits.
    /// </summary>
    [PaletteRight]
    [RightShutter]
    [LeftShutter]
    [MenubarAttribute]
    [Toolbar]
    public class Pinnacle : GridBag
    {
        ContainerCell _LeftCell;
        ContainerCell _RightCell;
        LeftDivider _LeftDivider;
        RightDivider _RightDivider;
        ContainerCell _ToolbarCell;
        UpDivider _ToolbarDivider;
        ContainerCell _PaletteRightCell;

        /// <summary>
        /// The left column must come before the right because the right copies its width. The
        /// palette is cut from the Right side after the right column and its divider.
        /// </summary>
        public Pinnacle()
        {
            MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
            _ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top,TackleBox.Sizes.ToolbarHeight);
            _ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
            _ToolbarDivider.IsDraggable = false;
            // The left column is one third with no hardness values.
            _LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
            _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
            // The right column is requested at _LeftCell.Bounds.Width as read here. A width of 280
            // there gives a right column of 280.
            _RightCell = (ContainerCell) WorkspaceCell.Divide("Right", typeof(ContainerCell), CellSide.Right, _LeftCell.Bounds.Width);
            _RightDivider = (RightDivider) WorkspaceCell.Divide("RightDivider", typeof(RightDivider), CellSide.Right);
            // This palette is cut from the same Right side already used for the right column and
            // its divider.
            _PaletteRightCell = (ContainerCell) WorkspaceCell.Divide("PaletteRightCell", typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);
        }

        /// <summary>
        /// Read-only accessors; LeftCell and RightCell have no inner split or ArrowGuide in this
        /// layout.
        /// </summary>
        public ContainerCell LeftCell
        {
            get { return _LeftCell; }
        }

        public LeftDivider LeftDivider
        {
            get { return _LeftDivider; }
        }

        public ContainerCell RightCell
        {
            get { return _RightCell; }
        }

        public RightDivider RightDivider
        {
            get { return _RightDivider; }
        }

        public ContainerCell ToolbarCell
        {
            get { return _ToolbarCell; }
        }

        public UpDivider ToolbarDivider
        {
            get { return _ToolbarDivider; }
        }

        public ContainerCell PaletteRightCell
        {
            get { return _PaletteRightCell; }
        }
    }
    /// <summary>
    /// Two toolbar strips under the menubar and a right palette, with no shutter columns.
    /// </summary>
    [Toolbar]
    [PaletteRight]
    [MenubarAttribute]
    [DualToolbar]
    public class Plinth : GridBag
    {
        ContainerCell _ToolbarCell;
        UpDivider _ToolbarDivider;
        /// <summary>
        /// The second toolbar strip and its divider mirror the first pair.
        /// </summary>
        ContainerCell _Toolbar2Cell;
        UpDivider _Toolbar2Divider;
        ContainerCell _PaletteRightCell;

        public Plinth()
        {
            MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
            _ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
            _ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
            _ToolbarDivider.IsDraggable = false;
            // The second toolbar uses the same height source. It is cut from Top after the first
            // toolbar's divider and is followed by its own divider with dragging turned off.
            _Toolbar2Cell = (ContainerCell) WorkspaceCell.Divide ("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
            _Toolbar2Divider = (UpDivider) WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
            _Toolbar2Divider.IsDraggable = false;
            // The palette is cut after both toolbar pairs. Its width comes from the same toolbar
            // height value.
            _PaletteRightCell = (ContainerCell) WorkspaceCell.Divide("PaletteRightCell", typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);
        }

        public ContainerCell ToolbarCell
        {
            get { return _ToolbarCell; }
        }

        public UpDivider ToolbarDivider
        {
            get { return _ToolbarDivider; }
        }

        /// <summary>
        /// Toolbar2Cell and Toolbar2Divider expose the second strip built in the constructor.
        /// </summary>
        public ContainerCell Toolbar2Cell
        {
            get { return _Toolbar2Cell; }
        }

        public UpDivider Toolbar2Divider
        {
            get { return _Toolbar2Divider; }
        }

        public ContainerCell PaletteRightCell
        {
            get { return _PaletteRightCell; }
        }
    }

    /// <summary>
    /// Two toolbars, a one-third left column, and a palette on the left side instead of the right.
    /// </summary>
    [LeftShutter]
    [DualToolbar]
    [PaletteLeft]
    [MenubarAttribute]
    [Toolbar]
    public class PocketDoor : GridBag
    {
        ContainerCell _LeftCell;
        LeftDivider _LeftDivider;
        ContainerCell _ToolbarCell;
        UpDivider _ToolbarDivider;
        ContainerCell _Toolbar2Cell;
        UpDivider _Toolbar2Divider;
        ContainerCell _PaletteLeftCell;

        /// <summary>
        /// Both toolbar pairs are cut before the left column, and the palette comes last.
        /// </summary>
        public PocketDoor()
        {
            MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
            _ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
            _ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
            _ToolbarDivider.IsDraggable = false;
            _Toolbar2Cell = (ContainerCell) WorkspaceCell.Divide ("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
            _Toolbar2Divider = (UpDivider) WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
            _Toolbar2Divider.IsDraggable = false;
            // The left column is one third with no hardness values and no inner split.
            _LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
            _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
            // The palette is cut from the Left side after the left column and its divider. It uses
            // the same size source and the same hard-width, soft-height pair as the right-hand
            // palettes.
            _PaletteLeftCell = (ContainerCell) WorkspaceCell.Divide("PaletteLeftCell", typeof(ContainerCell), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);
        }

        /// <summary>
        /// Read-only accessors over the constructor's fields.
        /// </summary>
        public ContainerCell LeftCell
        {
            get { return _LeftCell; }
        }

        public LeftDivider LeftDivider
        {
            get { return _LeftDivider; }
        }

        public ContainerCell ToolbarCell
        {
            get { return _ToolbarCell; }
        }

        public UpDivider ToolbarDivider
        {
            get { return _ToolbarDivider; }
        }

        public ContainerCell Toolbar2Cell
        {
            get { return _Toolbar2Cell; }
        }

        public UpDivider Toolbar2Divider
        {
            get { return _Toolbar2Divider; }
        }

        public ContainerCell PaletteLeftCell
        {
            get { return _PaletteLeftCell; }
        }
    }

    /// <summary>
    /// Like PocketDoor, with the left column split into halves in the same way as Pilaster.
    /// </summary>
    [LeftShutter]
    [LeftShutterDivided]
    [DualToolbar]
    [PaletteLeft]
    [MenubarAttribute]
    [Toolbar]
    public class Portico : GridBag
    {
        ContainerCell _TopLeftCell;
        ContainerCell _BottomLeftCell;
        LeftDivider _LeftDivider;
        UpDownDivider _UpDownDivider;
        ContainerCell _ToolbarCell;
        UpDivider _ToolbarDivider;
        ContainerCell _Toolbar2Cell;
        UpDivider _Toolbar2Divider;
        ContainerCell _PaletteLeftCell;

        /// <summary>
        /// The order runs menubar, both toolbar pairs, left column, its inner split and guide, then
        /// the left palette.
        /// </summary>
        public Portico()
        {
            MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
            _ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
            _ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
            _ToolbarDivider.IsDraggable = false;
            _Toolbar2Cell = (ContainerCell) WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
            _Toolbar2Divider = (UpDivider) WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
            _Toolbar2Divider.IsDraggable = false;
            _TopLeftCell = (ContainerCell)WorkspaceCell.Divide("TopLeftCell", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
            _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
            // The bottom half is cut from the top cell with hard width and height, and the divider
            // comes from _TopLeftCell's Bottom side.
            _BottomLeftCell = (ContainerCell)_TopLeftCell.Divide("BottomLeftCell", typeof(ContainerCell), CellSide.Bottom, CellPercentage.OneHalf, WidthHardness.Hard, HeightHardness.Hard);
            _UpDownDivider = (UpDownDivider) _TopLeftCell.Divide("UpDownDivider", typeof(UpDownDivider), CellSide.Bottom);
            // The guide needs both dividers assigned first, so this call follows both cuts.
            _LeftDivider.ArrowGuide.SetGuidingDivider(_UpDownDivider);
            // The left palette is cut last, from the Left side with hard width and soft height.
            _PaletteLeftCell = (ContainerCell) WorkspaceCell.Divide("PaletteLeftCell", typeof(ContainerCell), CellSide.Left, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);
        }


        /// <summary>
        /// Read-only accessors over the constructor's fields.
        /// </summary>
        public ContainerCell TopLeftCell
        {
            get { return _TopLeftCell; }
        }

        public ContainerCell BottomLeftCell
        {
            get { return _BottomLeftCell; }
        }

        public LeftDivider LeftDivider
        {
            get { return _LeftDivider; }
        }

        public UpDownDivider UpDownDivider
        {
            get { return _UpDownDivider; }
        }

        public ContainerCell ToolbarCell
        {
            get { return _ToolbarCell; }
        }

        public UpDivider ToolbarDivider
        {
            get { return _ToolbarDivider; }
        }

        public ContainerCell Toolbar2Cell
        {
            get { return _Toolbar2Cell; }
        }

        public UpDivider Toolbar2Divider
        {
            get { return _Toolbar2Divider; }
        }

        public ContainerCell PaletteLeftCell
        {
            get { return _PaletteLeftCell; }
        }
    }
    /// <summary>
    /// Two toolbars, an unsplit left column and a palette. It differs from PocketDoor only in
    /// cutting the palette from the Right side.
    /// </summary>
    [PaletteRight]
    [Toolbar]
    [LeftShutter]
    [DualToolbar]
    [MenubarAttribute]
    public class PrairieStyle : GridBag
    {
        ContainerCell _LeftCell;
        LeftDivider _LeftDivider;
        ContainerCell _ToolbarCell;
        UpDivider _ToolbarDivider;
        ContainerCell _Toolbar2Cell;
        UpDivider _Toolbar2Divider;
        ContainerCell _PaletteRightCell;

        /// <summary>
        /// The order runs menubar, both toolbar pairs with dragging turned off, left column and
        /// divider, then palette.
        /// </summary>
        public PrairieStyle()
        {
            MenubarCell = (ContainerCell)WorkspaceCell.Divide("Menubar", typeof(ContainerCell), CellSide.Top, MenuStyleRegistry.Default.MenubarHeight);
            _ToolbarCell = (ContainerCell) WorkspaceCell.Divide("Toolbar", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
            _ToolbarDivider = (UpDivider) WorkspaceCell.Divide("ToolbarDivider", typeof(UpDivider), CellSide.Top);
            _ToolbarDivider.IsDraggable = false;
            _Toolbar2Cell = (ContainerCell) WorkspaceCell.Divide("Toolbar2", typeof(ContainerCell), CellSide.Top, TackleBox.Sizes.ToolbarHeight);
            _Toolbar2Divider = (UpDivider) WorkspaceCell.Divide("Toolbar2Divider", typeof(UpDivider), CellSide.Top);
            _Toolbar2Divider.IsDraggable = false;
            // The left column is one third with no hardness values, so no ArrowGuide is needed.
            _LeftCell = (ContainerCell)WorkspaceCell.Divide("Left", typeof(ContainerCell), CellSide.Left, CellPercentage.OneThird);
            _LeftDivider = (LeftDivider)WorkspaceCell.Divide("LeftDivider", typeof(LeftDivider), CellSide.Left);
            // The palette is cut from the Right side with the toolbar height as its width, hard
            // width and soft height.
            _PaletteRightCell = (ContainerCell) WorkspaceCell.Divide("PaletteRightCell", typeof(ContainerCell), CellSide.Right, TackleBox.Sizes.ToolbarHeight, WidthHardness.Hard, HeightHardness.Soft);
        }

        /// <summary>
        /// Read-only accessors over the constructor's fields, with no setters.
        /// </summary>
        public ContainerCell LeftCell
        {
            get { return _LeftCell; }
        }

        public LeftDivider LeftDivider
        {
            get { return _LeftDivider; }
        }

        public ContainerCell ToolbarCell
        {
            get { return _ToolbarCell; }
        }

        public UpDivider ToolbarDivider
        {
            get { return _ToolbarDivider; }
        }

        public ContainerCell Toolbar2Cell
        {
            get { return _Toolbar2Cell; }
        }

        public UpDivider Toolbar2Divider
        {
            get { return _Toolbar2Divider; }
        }

        public ContainerCell PaletteRightCell
        {
            get { return _PaletteRightCell; }
        }
    }
}
