/*
 * A typed list of controls built on CollectionBase. Add and Insert refuse null entries and
 * duplicates, Remove throws for a control that is not listed, and controls can be looked up by
 * their exact runtime type. Clone builds a new collection with the same controls in the same order
 * by going through Add. Move places a control at a given index by removing it and inserting it
 * again.
 */
using System;
using System.Collections;

namespace quavono
{
	/// <summary>
	/// The ControlCollection is a collection of Controls
	/// </summary>
	public class ControlCollection: CollectionBase 
	{
		public ControlCollection() 
		{
		}

		public void Add(Control aControl)
		{
			if (aControl == null)
			{
				throw new Exception(GetType().FullName + string.Format(".Add(): aControl is null"));
			}
			// The duplicate check is a linear search, so each Add costs time proportional to the
			// collection's size.
			if (InnerList.Contains(aControl))
			{
				throw new Exception(GetType().FullName + string.Format(".Add(): {0} is already in the collection", aControl.GetType().Name));
			}

			else
			{
				InnerList.Add(aControl);
			}
		}

		public ControlCollection Clone()
		{
			ControlCollection result = new ControlCollection();
			// The clone shares the same control objects; only the list is new.
			foreach (Control c in this) {result.Add(c);}
			return result;
		}

		public bool Contains(Control aControl)
		{
			return InnerList.Contains(aControl);
		}

		public void Insert(int aIndex, Control aControl)
		{
			if (aControl == null)
			{
				throw new Exception(GetType().FullName + string.Format(".Insert(): aControl is null"));
			}
			if (InnerList.Contains(aControl))
			{
				throw new Exception(GetType().FullName + string.Format(".Insert(): {0} is already in the collection", aControl.GetType().Name));
			}

			else
			{
				InnerList.Insert(aIndex, aControl);
			}
		}

		public int IndexOf(Control aControl)
		{
			return InnerList.IndexOf(aControl);
		}

		public int IndexOf(Type aType)
		{
			int result = -1;
			int index = 0;
			// Matches the exact runtime type only, so subclasses do not match, and returns the
			// first match or -1. For example, in [A, B, A] a search for A's type returns 0.
			while (result == -1 && index < Count)
			{
				Control control = this[index];
				if (control.GetType() == aType)
				{
					result = index;
				}
				else
				{
					++index;
				}
			}

			return result;
		}

		public Control Find(Type aType)
		{
			int controlIndex = IndexOf(aType);
			if (controlIndex != -1)
			{
				return this[controlIndex];
			}
			else 
			{
				return null;
			}
		}

		public void Move(Control aControl, int aMoveToIndex)
		{
			// With zero or one control, Move does nothing and does not even check that the control
			// is listed or that the index is valid.
			if (Count > 1)
			{
				int index = IndexOf(aControl);
				if (index == -1)
				{
					throw new Exception(GetType().FullName + ".Move() Control not found in collection");
				}
				if (aMoveToIndex < 0 || aMoveToIndex >= Count)
				{
					throw new Exception(GetType().FullName + string.Format(".Move() {0} move to index is not valid", aMoveToIndex));
				}
				// The index is the control's final position after removal. For example, moving A
				// to 2 in [A, B, C] gives [B, C, A].
				InnerList.RemoveAt(index);
				InnerList.Insert(aMoveToIndex, aControl);
			}
		}

		public void Remove(Control aControl)
		{
			if (aControl == null)
			{
				throw new Exception(GetType().FullName + string.Format(".Remove(): aControl is null"));
			}
			if (!(InnerList.Contains(aControl)))
			{
				throw new Exception(GetType().FullName + string.Format(".Remove(): {0} not in the collection", aControl.GetType().Name));
			}

			else
			{
				InnerList.Remove(aControl);
			}
		}

		public void Sort(IComparer aIComparer)
		{
			InnerList.Sort(aIComparer);
		}

		public Control Last
		{
			// On an empty collection the index is -1, and the indexer throws.
			get {return this[Count-1];}
		}
		
		public Control this[int aIndex] 
		{
			get {return (Control) (InnerList[aIndex]);}
		}
		
		public Control this[Type aType] 
		{
			// Returns null when no control has that exact type.
			get {return Find(aType);}
		}
	}
}
