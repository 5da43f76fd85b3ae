/*
 * Treats one edge or extent of a rectangle-owning object as an integer that can be read and
 * written by dimension. An atom records its owner and dimension, plus the extent on the same axis:
 * width for left and right, height for top and bottom. It fetches the owner's Bounds object once
 * at construction, and both Value and Size read and write that object. Static helpers classify
 * dimensions, and the collection stores atoms uniquely per owner and dimension, found by linear
 * search.
 */
using System;
using System.Collections;

namespace quavono
{
	public class Atom
	{
		// fields -----------------------------------------------------------
		private object _BoundsOwner;
		/// <summary>
		/// Fetched once in the constructor. If the owner's Bounds property later returns a
		/// different object, this atom keeps using the first one.
		/// </summary>
		private Bounds _Bounds;

		private AtomDimension _Dimension;
		/// <summary>
		/// Always Height or Width, derived from the dimension by LocationToSize.
		/// </summary>
		private AtomDimension _SizeDimension;

		// properties -------------------------------------------------------
		public Bounds Bounds
		{
			get
			{
				return _Bounds;
			}
		}

		public object BoundsOwner
		{
			get
			{
				return _BoundsOwner;
			}
		}

		public AtomDimension Dimension
		{
			get
			{
				return _Dimension;
			}
		}

		/// <summary>
		/// Reads or writes the extent along the atom's axis, whichever edge the atom names. For
		/// example, a Right atom has Size equal to Bounds.Width.
		/// </summary>
		public int Size
		{
			get
			{
				int lReturnValue;

				switch (_SizeDimension)
				{
					case AtomDimension.Height:
						lReturnValue = this.Bounds.Height;
						break;
					case AtomDimension.Width:
						lReturnValue = this.Bounds.Width;
						break;
					default:
						throw new Exception(GetType().FullName + string.Format(".get_Size(): AtomDimension {0} not supported.", _Dimension));
				}

				return lReturnValue;

			}
			set
			{
				switch (_SizeDimension)
				{
					case AtomDimension.Height:
						this.Bounds.Height = value;
						break;
					case AtomDimension.Width:
						this.Bounds.Width = value;
						break;
					default:
						throw new Exception(GetType().FullName + string.Format(".set_Size(): AtomDimension {0} not supported.", _Dimension));
				}
			}
		}

		public AtomDimension SizeDimension
		{
			get
			{
				return _SizeDimension;
			}
		}

		/// <summary>
		/// Reads or writes exactly the field named by Dimension. For example, setting Value to 120
		/// on a Bottom atom sets Bounds.Bottom to 120.
		/// </summary>
		public int Value
		{
			get
			{
				return GetValue();
			}
			set
			{
				SetValue(value);
			}
		}


		// methods ----------------------------------------------------------
		public Atom( AtomDimension aDimension, object aBoundsOwner )
		{
			_Dimension = aDimension;
			// LocationToSize throws for any dimension outside the six it maps, so no atom can be
			// built for other values.
			_SizeDimension = LocationToSize(aDimension);
			_BoundsOwner = aBoundsOwner;
			// The owner must implement IBounds, or this cast throws InvalidCastException.
			_Bounds = ((IBounds)aBoundsOwner).Bounds;
		}

		/// <summary>
		/// True for every dimension other than Width and Height, including values that
		/// LocationToSize rejects.
		/// </summary>
		public static bool IsLocation(AtomDimension aDimension)
		{
			return !IsSize(aDimension);
		}

		public static bool IsSize(AtomDimension aDimension)
		{
			return (aDimension == AtomDimension.Width) || (aDimension == AtomDimension.Height);
		}

		/// <summary>
		/// Maps an edge or extent to the extent on its axis: Top, Bottom and Height give Height,
		/// while Left, Right and Width give Width.
		/// </summary>
		public static AtomDimension LocationToSize(AtomDimension aDimension)
		{
			AtomDimension lReturnValue;

			switch (aDimension)
			{
				case AtomDimension.Top:
				case AtomDimension.Bottom:
				case AtomDimension.Height:
					lReturnValue = AtomDimension.Height;
					break;
				case AtomDimension.Left:
				case AtomDimension.Right:
				case AtomDimension.Width:
					lReturnValue = AtomDimension.Width;
					break;
				default:
					throw new Exception(typeof(Atom).FullName + string.Format(".LocationToSize(): AtomDimension {0} not supported.", aDimension));
			}

			return lReturnValue;
		}

		/// <summary>
		/// Only the far edges, Bottom and Right, count as shifting. Top and Left do not, and Width
		/// or Height throw.
		/// </summary>
		public static bool IsShiftingDimension(AtomDimension aDimension)
		{
			bool lReturnValue;

			switch (aDimension)
			{
				case AtomDimension.Top:
					lReturnValue = false;
					break;
				case AtomDimension.Bottom:
					lReturnValue = true;
					break;
				case AtomDimension.Left:
					lReturnValue = false;
					break;
				case AtomDimension.Right:
					lReturnValue = true;
					break;
				default:
					throw new Exception(typeof(Cell).FullName + string.Format(".IsShiftingDimension(): AtomDimension {0} not supported.", aDimension));
			}

			return lReturnValue;
		}

		private int GetValue()
		{
			int lReturnValue;

			switch (_Dimension)
			{
				case AtomDimension.Left:
					lReturnValue = _Bounds.Left;
					break;
				case AtomDimension.Top:
					lReturnValue = _Bounds.Top;
					break;
				case AtomDimension.Right:
					lReturnValue = _Bounds.Right;
					break;
				case AtomDimension.Bottom:
					lReturnValue = _Bounds.Bottom;
					break;
				case AtomDimension.Width:
					lReturnValue = _Bounds.Width;
					break;
				case AtomDimension.Height:
					lReturnValue = _Bounds.Height;
					break;
				default:
					throw new Exception(GetType().FullName + string.Format(".GetValue(): Unknown Dimension {0}", _Dimension));
			}

			return lReturnValue;
		}

		private void SetValue(int aValue)
		{
			switch (_Dimension)
			{
				case AtomDimension.Left:
					_Bounds.Left = aValue;
					break;
				case AtomDimension.Top:
					_Bounds.Top = aValue;
					break;
				case AtomDimension.Right:
					_Bounds.Right = aValue;
					break;
				case AtomDimension.Bottom:
					_Bounds.Bottom = aValue;
					break;
				case AtomDimension.Width:
					_Bounds.Width = aValue;
					break;
				case AtomDimension.Height:
					_Bounds.Height = aValue;
					break;
				default:
					throw new Exception(GetType().FullName + string.Format(".SetValue(): Unknown Dimension {0}", _Dimension));
			}
		}
	}



	public class AtomCollection
		: CollectionBase
	{
		// constructors -----------------------------------------------------

		// properties -------------------------------------------------------

		// methods ----------------------------------------------------------
		public int IndexOf(AtomDimension aDimension, object aBoundsOwner)
		{
			// Linear scan that stops at the first entry matching both the owner reference and the
			// dimension. It returns -1 when the list is empty or holds no match.
			bool lFound = false;
			int lIndex = 0;

			while (!lFound && (lIndex < InnerList.Count))
			{
				Atom lAtom = this[lIndex];

				if ((lAtom.BoundsOwner == aBoundsOwner) && (lAtom.Dimension == aDimension))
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

		public Atom Find(AtomDimension aDimension, object aBoundsOwner)
		{
			Atom lReturnValue = null;
			int lIndex = IndexOf(aDimension, aBoundsOwner);

			if (lIndex != -1)
			{
				lReturnValue = this[lIndex];
			}

			return lReturnValue;
		}

		public void Add(Atom aAtom)
		{
			// Uniqueness is by owner and dimension, not by instance, so a second atom for the same
			// edge of the same owner is rejected.
			int lIndexOfAtom = IndexOf(aAtom.Dimension, aAtom.BoundsOwner);

			if (lIndexOfAtom != -1)
			{
				throw new Exception(GetType().FullName + string.Format(".Add(): Atom {0}, {1} already in collection.", aAtom.BoundsOwner, aAtom.Dimension));
			}

			InnerList.Add(aAtom);
		}

		public void Remove(Atom aAtom)
		{
			// Removal looks up the instance itself rather than its key, so a different atom with
			// the same key is not found and the call throws.
			int lIndexOfAtom = InnerList.IndexOf(aAtom);

			if (lIndexOfAtom == -1)
			{
				throw new Exception(GetType().FullName + string.Format(".Remove(): Atom {0}, {1} not in collection.", aAtom.BoundsOwner, aAtom.Dimension));
			}

			InnerList.RemoveAt(lIndexOfAtom);
		}

		public Atom this[int aIndex]
		{
			get
			{
				return (Atom) InnerList[aIndex];
			}
		}

	}
}
