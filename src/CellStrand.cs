using System;

namespace quavono {
	/// <summary>
	/// Represents base that all cell strands derive from.
	/// </summary>
	public class CellStrand {

		/// <summary>
		/// Reports true for all three divider kinds, including NullDivider, which IsParallelDivider
		/// never counts as parallel.
		/// </summary>
		public static bool IsDivider(Cell aCell) {
			if (aCell is Divider){
				return true;
			}
			else if (aCell is NullDivider){
				return true;
			}
			else if (aCell is TwoWayDivider){
				return true;
			}
			else{
				return false;
			}
		}

		private AtomDimension _Dimension;
		private AtomDimension _LocationDimension;
		private AtomDimension _SizeDimension;
		private Cell _RootCell;
		private Cell _Divider;
		private IntegerRange _Range;
		private CellBoundsModel _CellBoundsModel;
		private CellCollection _Cells;
		private SqueezeAtomCollection _SizeAtoms;

		private bool _UseConstraints;

		/// <summary>
		/// Checks if 'aCell' is a divider that is parallel to ReferenceCell.
		/// A divider is parallel to ReferenceCell if:
		///		Location Dimension of ReferenceCell is W && cell is divider && location dimension of cell is W.
		///		Location Dimension of ReferenceCell is N && cell is divider && location dimension of cell is N.
		/// </summary>
		/// <param name="aCell">Cell to check.</param>
		/// <param name="aLocationDimension">
		/// LocationDimension of cell being shuttered.
		/// </param>
		/// <returns>True if aCell is a parallel divider.</returns>
		public static bool IsParallelDivider(Cell aCell, AtomDimension aLocationDimension) {
			// NullDivider is left out on purpose, so it never ends a strand. Both kinds handled
			// here must implement IGetDividerOrientation, or the cast throws.
			if (aCell is Divider || aCell is TwoWayDivider) {
				DividerOrientation lOrientation = ((IGetDividerOrientation)aCell).DividerOrientation;
				switch (lOrientation){
					case DividerOrientation.Horizontal:
						// A horizontal divider runs across, so it is parallel only to a strand
						// located by Top or Bottom.
						return (aLocationDimension == AtomDimension.Top || aLocationDimension == AtomDimension.Bottom);
					case DividerOrientation.Vertical:
						return (aLocationDimension == AtomDimension.Left || aLocationDimension == AtomDimension.Right);
					default:
						// Any orientation other than Horizontal or Vertical is a hard failure
						// rather than a false result.
						throw new Exception(typeof(CellStrand).FullName + String.Format(".IsParallelDivider(): Unsupported ShutterOrientation {0}",lOrientation));
				}
			}
			return false;
		}

		/// <summary>
		/// Constructs an instance of CellStrand.
		/// </summary>
		/// <param name="aDimension">Dimension for the shutter.</param>
		/// <param name="aCell">Cell for the first column. Also indicates the dimensions of the other cells.</param>
		/// <param name="aRange">Range of numbers to test cells for being part of the shutter.</param>
		public CellStrand(AtomDimension aDimension, Cell aCell, IntegerRange aRange) {
			this._Dimension = aDimension;
			// Right folds to Left and Bottom folds to Top, so strands cut from opposite sides
			// share one location atom.
			this._LocationDimension = this.GetLocationDimension(aDimension);
			this._SizeDimension = Atom.LocationToSize(aDimension);
			this._RootCell = aCell;
			// The range is copied so that a caller changing its own IntegerRange later cannot move
			// this strand's bounds.
			this._Range = new IntegerRange(aRange.Low,aRange.High);
			this._Cells = new CellCollection();
			this._SizeAtoms = new SqueezeAtomCollection();
			// A new strand always starts with its root cell, so Cells is never empty and
			// Cells.Last can be read in Divide.
			this._Cells.Add(aCell);
		}

		/// <summary>
		/// Given a dimension, returns it's location dimension, for example 'north-size is 'north'
		/// </summary>
		/// <param name="aDimension">Size dimension.</param>
		/// <returns>Location dimension.</returns>
		private AtomDimension GetLocationDimension(AtomDimension aDimension) {
			switch (aDimension) {
				case AtomDimension.Left:
					return aDimension;
				case AtomDimension.Top:
					return aDimension;
				case AtomDimension.Right:
					return AtomDimension.Left;
				case AtomDimension.Bottom:
					return AtomDimension.Top;
				default:
					throw new Exception(this.GetType().FullName + String.Format(".GetLocationDimension(): Unsupported Location Dimension {0}",aDimension));
			}
		}

		/// <summary>
		/// Checks if a given cell is contained in the integer range of cell
		/// numbers being tested for being in the cell strand boundary.
		/// </summary>
		/// <param name="aCell">Cell to test.</param>
		/// <returns>True if the cell is in the range of numbers <b>Range</b>.</returns>
		protected bool CellInRange(Cell aCell, IntegerRange aRange) {
			// Left and Right strands run vertically, so they test the cell's Top and Bottom. Top
			// and Bottom strands test Left and Right.
			switch (_Dimension) {
				case AtomDimension.Left : 
				case AtomDimension.Right : 
					// Both edges must fall inside the range. A cell that sticks out past either
					// end is left out of the strand.
					return (aRange.Contains(aCell.Bounds.Top) && aRange.Contains(aCell.Bounds.Bottom));
				case AtomDimension.Top : 
				case AtomDimension.Bottom : 
					return (aRange.Contains(aCell.Bounds.Left) && aRange.Contains(aCell.Bounds.Right));
				default :
					throw new Exception(this.GetType().FullName + String.Format(".CellInRange(): Unsupported Location Dimension {0}",this._Dimension));
			}
		}

		/// <summary>
		/// Checks if a given cell is contained in the integer range of cell
		/// numbers being tested for being in the cell strand. Checks both
		/// directions for exactness. If the range is 1 thru 10, then 1 thru 9
		/// would return false.
		/// </summary>
		/// <param name="aCell">Cell to test.</param>
		/// <returns>True if the cell is in the range of numbers <b>Range</b>.</returns>
		protected bool CellMatchesRange(Cell aCell, IntegerRange aRange) {
			switch (_Dimension) {
				case AtomDimension.Left : 
				case AtomDimension.Right : 
					// This needs an exact match on both ends. For a range of 0 to 64, a cell
					// spanning 0 to 60 returns false.
					return (aRange.Low == aCell.Bounds.Top && aRange.High == aCell.Bounds.Bottom);
				case AtomDimension.Top : 
				case AtomDimension.Bottom : 
					return (aRange.Low == aCell.Bounds.Left && aRange.High == aCell.Bounds.Right);
				default :
					throw new Exception(this.GetType().FullName + String.Format(".CellMatchesRange(): Unsupported Location Dimension {0}",this._Dimension));
			}
		}

		/// <summary>
		/// Creates a clone of this CellStrand subclass holding a copy of the
		/// current Cells collection. This is called when the strand divides from the parent.
		/// </summary>
		/// <returns>A new instance with a copy of the Cell collection.</returns>
		protected CellStrand CloneInPlace() {
			// The subclass must have a public constructor taking (AtomDimension, Cell,
			// IntegerRange), or Activator.CreateInstance fails at run time.
			object[] lPArgs = {this._Dimension,this._RootCell,this._Range};
			CellStrand lNew = (CellStrand)Activator.CreateInstance(this.GetType(),lPArgs);
			//required because the constructor added _RootCell.
			lNew._Cells.Clear();
			// The clone gets its own collection holding the same cell references, so adding a
			// branch cell to it leaves this strand unchanged.
			foreach (Cell lCell in this._Cells){
				lNew._Cells.Add(lCell);
			}
			return lNew;
		}

		/// <summary>
		/// Gets the squeezable atoms of this cell strand.
		/// </summary>
		public SqueezeAtomCollection SizeAtoms {
			get {return this._SizeAtoms;}
		}

		/// <summary>
		/// Gets the CellBoundsModel instance.
		/// </summary>
		public CellBoundsModel CellBoundsModel {
			get {return this._CellBoundsModel;}
		}

		/// <summary>
		/// Gets the range of cell numbers being tested for inclusion in the cell strand boundary.
		/// </summary>
		public IntegerRange Range {
			get {return this._Range;}
		}

		/// <summary>
		/// Recusively builds a collection of cells.
		/// </summary>
		public virtual void Divide(ICellStrandDivisionCallback aICallback) {
		}

		/// <summary>
		/// Performs task necessary after Divide function. Loops over cells
		/// performing logic.
		/// </summary>
		public virtual void CreateAtoms(CellBoundsModel aCellBoundsModel) {
			// Subclasses must call this first, since their gear boxes read CellBoundsModel.Core
			// right away.
			this._CellBoundsModel = aCellBoundsModel;
		}

		/// <summary>
		/// Sum of the sizes of this cell strand after CreateAtoms has been called.
		/// </summary>
		public int SumSizes() {
			// This returns 0 before CreateAtoms runs, because SizeAtoms is still empty then.
			int lSum = 0;
			foreach (SqueezeAtom lAtom in this._SizeAtoms){
				lSum += lAtom.Size;
			}
			return lSum;
		}

		#region Properties
		/// <summary>
		/// Collection of cells the cell strand boundary contains.
		/// </summary>
		public CellCollection Cells {
			get {return this._Cells;}
		}

		/// <summary>
		/// Gets or sets the Glass instance that marks the intial cut when
		/// determining the cell strand boundary. A Glass instance on the other
		/// side of the cut can keep the boudary from moving past a certain
		/// point. It is usually a Divider, which will indicate the parallel
		/// cells will be the size of the divider.
		/// </summary>
		public Cell Divider {
			get {return this._Divider;}
			set {this._Divider = value;}
		}

		/// <summary>
		/// Gets the Dimension of this CellStrand. Dimensions define which
		/// direction the strand test its composite cells bounds rectangles for
		/// inclusion in a CellStrand boundary. That is, a Dimension.Top means
		/// the CellStrand will test added cells Right and Left coordinate
		/// values for inclusion in the CellStrand.Range integer test range. 
		/// </summary>
		public AtomDimension Dimension {
			get {return this._Dimension;}
		}

		/// <summary>
		/// Gets the Dimension of the CellStrand instance used to locate instances of Cell.
		/// </summary>
		public AtomDimension LocationDimension {
			get {return this._LocationDimension;}
		}

		/// <summary>
		/// Gets the Dimension of the CellStrand instance used to size instances of Cell.
		/// </summary>
		public AtomDimension SizeDimension {
			get {return this._SizeDimension;}
		}

		/// <summary>
		/// Gets or sets a flag to turn on constraints using CellBoundsModel.CollapseCore.
		/// </summary>
		public bool UseConstraints {
			get {return _UseConstraints;}
			set {_UseConstraints = value;}
		}
		#endregion
	} //end class CellStrand
} //end namespace quavono
