/*
 * Records one contact between an edge of a near cell and an edge of a far cell, each stored as an
 * Atom built from the cell and the dimension.
 */
namespace quavono
{
	public class CellBinder
	{
		private Cell _NearCell;
		private Cell _FarCell;

		private Atom _NearAtom;
		private Atom _FarAtom;

		public CellBinder(Cell aNearCell, AtomDimension aNearDimension, Cell aFarCell, AtomDimension aFarDimension)
		{
			SetNearCell(aNearCell, aNearDimension);
			SetFarCell(aFarCell, aFarDimension);
		}

		/// <summary>
		/// Replaces both the cell and its Atom. TransferBinders uses this to move an existing
		/// binder to a new cell without creating a new binder.
		/// </summary>
		public void SetNearCell(Cell aNearCell, AtomDimension aNearDimension)
		{
			_NearCell = aNearCell;
			_NearAtom = new Atom(aNearDimension, aNearCell);
		}

		/// <summary>
		/// Rebuilding the Atom keeps FarAtom in step with the new far cell.
		/// </summary>
		public void SetFarCell(Cell aFarCell, AtomDimension aFarDimension)
		{
			_FarCell = aFarCell;
			_FarAtom = new Atom(aFarDimension, aFarCell);
		}

		#region Properties
		public Cell NearCell
		{
			get {return _NearCell;}
		}

		public Cell FarCell
		{
			get {return _FarCell;}
		}

		public Atom FarAtom
		{
			get {return _FarAtom;}
		}

		public Atom NearAtom
		{
			get {return _NearAtom;}
		}
		#endregion

	}
}
