/*
 * Keeps a set of squeeze atoms, unique per dimension and bounds owner, and pairs each change to
 * that set with a notification to the atom's cell. Add notifies the cell after storing the atom.
 * Removal is split into two calls so the cell hears about it both before and after the atom
 * leaves.
 */
namespace quavono
{
	public class CollapseCore
	{
		// fields -----------------------------------------------------------
		private SqueezeAtomCollection _SqueezeAtoms;

		// constructors -----------------------------------------------------
		public CollapseCore()
		{
			_SqueezeAtoms = new SqueezeAtomCollection();
		}

		// methods ----------------------------------------------------------
		public void Add( SqueezeAtom aSqueezeAtom )
		{
			_SqueezeAtoms.Add(aSqueezeAtom);
			aSqueezeAtom.Cell.TriggerDeflated(aSqueezeAtom.Dimension);
		}

		public void BeforeRemove( SqueezeAtom aSqueezeAtom )
		{
			// The cell is told while the atom is still stored. Remove then throws if the atom is
			// absent.
			aSqueezeAtom.Cell.TriggerBeforeInflated(aSqueezeAtom.Dimension);
			_SqueezeAtoms.Remove(aSqueezeAtom);
		}

		public void AfterRemove( SqueezeAtom aSqueezeAtom )
		{
			aSqueezeAtom.Cell.TriggerAfterInflated(aSqueezeAtom.Dimension);
		}

		public bool Contains(AtomDimension aDimension, object aBoundsOwner)
		{
			SqueezeAtom lSqueezeAtom = _SqueezeAtoms.Find(aDimension, aBoundsOwner);

			return (lSqueezeAtom != null);
		}

		public SqueezeAtom this[AtomDimension aDimension, object aBoundsOwner]
		{
			get
			{
				SqueezeAtom lSqueezeAtom = _SqueezeAtoms.Find(aDimension, aBoundsOwner);

				if (lSqueezeAtom == null)
				{
					// An atom created by this lookup is stored without any Deflated notification
					// to its cell.
					lSqueezeAtom = new SqueezeAtom(aDimension, aBoundsOwner);
					_SqueezeAtoms.Add(lSqueezeAtom);
				}

				return lSqueezeAtom;
			}
		}
	}
}
