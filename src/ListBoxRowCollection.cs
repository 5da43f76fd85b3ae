/*
 * Holds list box rows in order and refuses to hold the same row twice. Rows can be looked up by
 * position, by exact text, by case-insensitive text prefix, or by bound data. The data lookup
 * compares through the assigned ListBoxModel's CompareData, so Model must be set before any data
 * search. Each search scans from the front and yields the first match, giving -1 from IndexOf and
 * null from Find when nothing matches.
 */
using System;
using System.Collections;

namespace quavono
{
	public class ListBoxRowCollection : CollectionBase
	{
		private ListBoxModel _Model;

		public ListBoxRowCollection()
		{
		}

		public ListBoxRowCollection(params ListBoxRow[] aRows)
		{
			foreach(ListBoxRow row in aRows)
			{
				Add(row);
			}
		}

		public ListBoxModel Model
		{
			get
			{
				return _Model;
			}
			set
			{
				_Model = value;
			}
		}

		public void Add(ListBoxRow aListBoxRow)
		{
			// Contains uses the row's Equals, so adding the same row again, or a row equal to one
			// held, throws instead of adding.
			if(InnerList.Contains(aListBoxRow))
			{
				throw new Exception(GetType().FullName + 
					String.Format(".Add(): {0} is already in the collection", aListBoxRow.GetType().Name));
			}
			InnerList.Add(aListBoxRow);
		}

		public ListBoxRow Find(object aData)
		{
			int index = IndexOf(aData);
			if(index != -1)
			{
				return this[index];
			}
			return null;
		}

		public ListBoxRow Find(string aText)
		{
			int index = IndexOf(aText);
			if(index != -1)
			{
				return this[index];
			}
			return null;
		}

		public ListBoxRow FindStartsWith(string aText)
		{
			int index = IndexOfStartsWith(aText);
			if(index != -1)
			{
				return this[index];
			}
			return null;
		}

		public int IndexOf(object aData)
		{
			// The data search cannot compare rows without a model, so it throws here; Find(object)
			// and this[object] behave the same way.
			if(_Model == null) throw new Exception(GetType().FullName + 
				".IndexOf(): No ListBoxModel assigned.");

			int result = -1;
			int i = 0;
			while(i < Count && result == -1)
			{
				ListBoxRow row = this[i];
				// A CompareData result of 0 means equal, and the loop then stops with i left at
				// the match.
				if(_Model.CompareData(row.Data, aData) == 0)
				{
					result = i;
				}
				else
				{
					i ++;
				}
			}
			return result;
		}

		public int IndexOf(string aText)
		{
			int result = -1;
			int i = 0;
			while(i < Count && result == -1)
			{
				ListBoxRow row = this[i];
				if(row.Text == aText)
				{
					result = i;
				}
				else
				{
					i ++;
				}
			}
			return result;
		}

		public int IndexOfStartsWith(string aText)
		{
			int result = -1;
			// An empty prefix returns -1 rather than matching the first row.
			if(aText != String.Empty)
			{
				int i = 0;
				while(i < Count && result == -1)
				{
					ListBoxRow row = this[i];
					// Compares only the first aText.Length characters and ignores case, so the
					// prefix "ap" finds a row whose text is "Apple".
					if(String.Compare(row.Text, 0, aText, 0, aText.Length, true) == 0)
					{
						result = i;
					}
					else
					{
						i ++;
					}
				}
			}
			return result;
		}

		public int IndexOf(ListBoxRow aListBoxRow)
		{
			return InnerList.IndexOf(aListBoxRow);
		}

		public void Insert(int aIndex, ListBoxRow aListBoxRow)
		{
			if(InnerList.Contains(aListBoxRow))
			{
				throw new Exception(GetType().FullName + 
					String.Format(".Add(): {0} is already in the collection", aListBoxRow.GetType().Name));
			}
			InnerList.Insert(aIndex, aListBoxRow);
		}

		public void Remove(ListBoxRow aListBoxRow)
		{
			if(!InnerList.Contains(aListBoxRow))
			{
				throw new Exception(GetType().FullName + 
					String.Format(".Remove(): {0} not in the collection", aListBoxRow.GetType().Name));
			}
			InnerList.Remove(aListBoxRow);
		}

		public void Sort()
		{
			// With no comparer, ArrayList.Sort orders the rows through their own IComparable
			// implementation.
			InnerList.Sort();
		}

		public void Sort(IComparer aIComparer)
		{
			InnerList.Sort(aIComparer);
		}

		/// <summary>
		/// Access by index.
		/// </summary>
		public ListBoxRow this[int aIndex]
		{
			get
			{
				return (ListBoxRow)InnerList[aIndex];
			}
		}

		/// <summary>
		/// Access by bound data. Just calls Find(object aData).
		/// </summary>
		public ListBoxRow this[object aData]
		{
			get
			{
				return Find(aData);
			}
		}

		/// <summary>
		/// Access by text. This property just calls Find(string aText).
		/// </summary>
		public ListBoxRow this[string aText]
		{
			// A string argument binds to this indexer rather than this[object], so it matches row
			// text; cast the argument to object to search by bound data.
			get
			{
				return Find(aText);
			}
		}
	}
}
