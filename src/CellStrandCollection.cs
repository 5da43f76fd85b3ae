using System;
using System.Collections;

namespace quavono {
	/// <summary>
	/// Collection of CellStrand instances.
	/// </summary>
	public class CellStrandCollection : CollectionBase{
		/// <summary>
		/// Adds a cell strand to the collection.
		/// </summary>
		/// <param name="aCellStrand">CellStrand to add.</param>
		public void Add(CellStrand aCellStrand) {
			// A duplicate strand throws, so the same strand can never be squeezed twice in one
			// cycle.
			if (this.Contains(aCellStrand)){
				throw new Exception(this.GetType().FullName + String.Format(".Add(): {0} already in collection.",aCellStrand));
			}
			this.InnerList.Add(aCellStrand);
		}

		/// <summary>
		/// Checks if a cell strand is contained in the collection.
		/// </summary>
		/// <param name="aCellStrand">CellStrand to check.</param>
		/// <returns>True if the collection contains the cell strand.</returns>
		public bool Contains(CellStrand aCellStrand) {
			return this.InnerList.Contains(aCellStrand);
		}

		/// <summary>
		/// Removes a cell strand from the collection.
		/// </summary>
		/// <param name="aCellStrand">CellStrand to remove.</param>
		public void Remove(CellStrand aCellStrand) {
			// Removing a strand that is not in the collection does nothing, which is how
			// ArrayList.Remove behaves.
			this.InnerList.Remove(aCellStrand);
		}

		/// <summary>
		/// Indexer that gets a cell strand in the collection.
		/// </summary>
		/// <value>CellStrand to return.</value>
		public CellStrand this[int aIndex] {
			get {return (CellStrand)this.InnerList[aIndex];}
		}
	}
} //end namespace quavono
