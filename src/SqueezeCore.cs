/*
 * Keeps squeeze atoms unique per dimension and owner, like the collapse store, but sends no cell
 * notifications on add or remove.
 */
namespace quavono
{
	public class SqueezeCore
	{
		// fields -----------------------------------------------------------
		private SqueezeAtomCollection _SqueezeAtoms;

		// constructors -----------------------------------------------------
		public SqueezeCore()
		{
			_SqueezeAtoms = new SqueezeAtomCollection();
		}

		// methods ----------------------------------------------------------
		public void Add( SqueezeAtom aSqueezeAtom )
		{
			_SqueezeAtoms.Add(aSqueezeAtom);
		}

		public void Remove( SqueezeAtom aSqueezeAtom )
		{
			_SqueezeAtoms.Remove(aSqueezeAtom);
		}

		public bool Contains(AtomDimension aDimension, object aBoundsOwner)
		{
			SqueezeAtom lSqueezeAtom = _SqueezeAtoms.Find(aDimension, aBoundsOwner);

			return (lSqueezeAtom != null);
		}

		/// <summary>
		/// Get-or-create: a missing atom is built and stored on its first lookup, so this returns
		/// an atom where Find would return null.
		/// </summary>
		public SqueezeAtom this[AtomDimension aDimension, object aBoundsOwner]
		{
			get
			{
				SqueezeAtom lSqueezeAtom = _SqueezeAtoms.Find(aDimension, aBoundsOwner);

				if (lSqueezeAtom == null)
				{
					lSqueezeAtom = new SqueezeAtom(aDimension, aBoundsOwner);
					_SqueezeAtoms.Add(lSqueezeAtom);
				}

				return lSqueezeAtom;
			}
		}
	}
}
