/*
 * An atom that takes part in a squeeze. Start records the current value, and each Squeeze sets the
 * value to that record plus the total delta. End keeps the result, while Cancel restores the
 * recorded value. After each step, every listener is told the cell, the dimension and, for
 * squeezes, the delta. The collection holds these atoms uniquely per owner and dimension, and its
 * key indexer throws when nothing matches.
 */
using System;
using System.Collections;

namespace quavono
{
	public class SqueezeAtom
		: Atom, ISqueezable
	{
		private ICellBoundsListenerCollection _Listeners;
		/// <summary>
		/// Baseline set by Start, or directly through OriginalValue. Squeeze, Cancel and
		/// AbsorbedDelta all measure from it.
		/// </summary>
		private int _OriginalValue;

		public SqueezeAtom( AtomDimension aDimension, object aBoundsOwner )
			: base(aDimension, aBoundsOwner)
		{
			_Listeners = new ICellBoundsListenerCollection();
		}

		public void CellBoundsStart()
		{
			foreach(ICellBoundsListener lICellBoundsListener in _Listeners)
			{
				lICellBoundsListener.Start(Cell, Dimension);
			}
		}

		public void CellBoundsSqueeze(int aDelta)
		{
			foreach(ICellBoundsListener lICellBoundsListener in _Listeners)
			{
				lICellBoundsListener.Change(Cell, Dimension, aDelta);
			}
		}

		public void CellBoundsEnd()
		{
			foreach(ICellBoundsListener lICellBoundsListener in _Listeners)
			{
				lICellBoundsListener.End(Cell, Dimension);
			}
		}

		public void CellBoundsCancel()
		{
			foreach(ICellBoundsListener lICellBoundsListener in _Listeners)
			{
				lICellBoundsListener.Cancel(Cell, Dimension);
			}
		}

		public void AddListener(ICellBoundsListener aICellBoundsListener)
		{
			_Listeners.Add(aICellBoundsListener);
		}

		public void RemoveListener(ICellBoundsListener aICellBoundsListener)
		{
			_Listeners.Remove(aICellBoundsListener);
		}

		/// <summary>
		/// The shift applied since the baseline: an original of 100 and a current value of 108 give
		/// 8.
		/// </summary>
		public int AbsorbedDelta
		{
			get
			{
				return Value - _OriginalValue;
			}
		}

		public Cell Cell
		{
			get
			{
				// The owner must be a Cell or this cast throws, and every listener notification
				// reads this property.
				return (Cell) BoundsOwner;
			}
		}

		public int OriginalValue
		{
			get
			{
				return _OriginalValue;
			}
			set
			{
				_OriginalValue = value;
			}
		}

		#region ISqueezable Support Methods
		void ISqueezable.Start()
		{
			_OriginalValue = Value;
			CellBoundsStart();
		}

		void ISqueezable.Squeeze(int aDelta)
		{
			// The delta is absolute from the baseline, not incremental. Starting from 100,
			// Squeeze(8) gives 108 and a following Squeeze(5) gives 105. Listeners are told after
			// the value changes.
			Value = _OriginalValue + aDelta;
			CellBoundsSqueeze(aDelta);
		}

		void ISqueezable.End()
		{
			CellBoundsEnd();
		}

		void ISqueezable.Cancel()
		{
			// Restores the baseline before listeners hear of the cancel.
			Value = _OriginalValue;
			CellBoundsCancel();
		}

		#endregion	// ISqueezable Support Methods
	}

	public class SqueezeAtomCollection
		: CollectionBase
	{
		// constructors -----------------------------------------------------

		// properties -------------------------------------------------------
		public SqueezeAtom this[int aIndex]
		{
			get
			{
				return (SqueezeAtom) InnerList[aIndex];
			}
		}
		/// <summary>
		/// Unlike Find, which returns null, this indexer throws when no atom matches.
		/// </summary>
		public SqueezeAtom this[AtomDimension aDimension, object aBoundsOwner]
		{
			get
			{
				SqueezeAtom lSqueezeAtom = Find(aDimension, aBoundsOwner);

				if (lSqueezeAtom == null)
				{
					throw new Exception(GetType().FullName + string.Format(".this[]: SqueezeAtom not found {0}, {1}", aDimension, aBoundsOwner));
				}

				return lSqueezeAtom;
			}
		}

		// methods ----------------------------------------------------------
		public int IndexOf(AtomDimension aDimension, object aBoundsOwner)
		{
			bool lFound = false;
			int lIndex = 0;

			while (!lFound && (lIndex < InnerList.Count))
			{
				SqueezeAtom lSqueezeAtom = this[lIndex];

				if ((lSqueezeAtom.BoundsOwner == aBoundsOwner) && (lSqueezeAtom.Dimension == aDimension))
				{
					lFound = true;
				}
				else
				{
					lIndex++;
				}
			}

			if (!lFound)
			{
				lIndex = -1;
			}

			return lIndex;
		}

		public SqueezeAtom Find(AtomDimension aDimension, object aBoundsOwner)
		{
			SqueezeAtom lReturnValue = null;
			int lIndex = IndexOf(aDimension, aBoundsOwner);

			if (lIndex != -1)
			{
				lReturnValue = this[lIndex];
			}

			return lReturnValue;
		}

		public void Add(SqueezeAtom aSqueezeAtom)
		{
			// The duplicate check uses the owner reference and dimension. Remove instead looks up
			// the instance and throws if it is absent.
			int lIndexOfAtom = IndexOf(aSqueezeAtom.Dimension, aSqueezeAtom.BoundsOwner);

			if (lIndexOfAtom != -1)
			{
				throw new Exception(GetType().FullName + string.Format(".Add(): SqueezeAtom {0}, {1}, already in collection.", aSqueezeAtom.BoundsOwner, aSqueezeAtom.Dimension));
			}

			InnerList.Add(aSqueezeAtom);
		}

		public void Remove(SqueezeAtom aSqueezeAtom)
		{
			int lIndexOfAtom = InnerList.IndexOf(aSqueezeAtom);

			if (lIndexOfAtom == -1)
			{
				throw new Exception(GetType().FullName + string.Format(".Remove(): SqueezeAtom {0}, {1} not in collection.", aSqueezeAtom.BoundsOwner, aSqueezeAtom.Dimension));
			}

			InnerList.RemoveAt(lIndexOfAtom);
		}
	}
}
