namespace quavono
{
	/* This class represents a relationship between a cell and an atom where the cell must be made a certain distance larger
	 * or smaller to accomodate the other rect even if it means a reduction in its size to zero point 
	 * to keep the side of the cell described by the atom next to or above another side*/
	public class AtomChanger
	{
		private Cell _Cell;
		private int _CellIndex;
		private CellBoundsModel _CellBoundsModel;
		private SqueezeAtom _Atom;
		private IntegerRange _Constraint;

		public AtomChanger(Cell aCell, int aCellIndex, CellBoundsModel aCellBoundsModel, SqueezeAtom aAtom)
		{
			this._Cell = aCell;
			this._CellIndex = aCellIndex;	
			this._CellBoundsModel = aCellBoundsModel;
			this._Atom = aAtom;
			this._Constraint = new IntegerRange();
		}

		/// <summary>
		/// Clamps the atom's starting value plus the delta into the range Low to High. Example:
		/// with an original value of 100, a delta of -150 and Low = 0, the result is 0.
		/// </summary>
		protected virtual int Constrain(int aDelta)
		{
			int theUnConstrainedValue = this._Atom.OriginalValue + aDelta;

			if (theUnConstrainedValue < this._Constraint.Low)
			{
				return this._Constraint.Low;
			}

			// high == 0 means that there is no high constraint
			if (this._Constraint.High != 0 && theUnConstrainedValue > this._Constraint.High)
			{
				return this._Constraint.High;
			}

			return theUnConstrainedValue;
		}

		public int AbsorbedDelta{ get { return this._Atom.AbsorbedDelta; } }
		public Cell Cell {get{ return this._Cell; }}
		public int CellIndex {get{ return this._CellIndex; }}
		public CellBoundsModel CellBoundsModel {get{ return this._CellBoundsModel; }}
		public SqueezeAtom Atom{ get{ return this._Atom; } }

		public int HighConstraint
		{
			get{ return this._Constraint.High; } 
			set { this._Constraint.High = value; }
		}

		/// <summary>
		/// A constraint counts as met only when the value is exactly equal to it, not just near it.
		/// </summary>
		public bool HighConstraintMet
		{
			get{ return (this._Atom.Value == this._Constraint.High); }
		}

		public int LowConstraint
		{
			get{ return this._Constraint.Low; } 
			set { this._Constraint.Low = value; }
		}

		public bool LowConstraintMet
		{
			get{ return (this._Atom.Value == this._Constraint.Low); }
		}
	}
}
