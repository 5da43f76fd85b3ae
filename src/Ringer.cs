using System;
using System.Collections;

namespace quavono
{
	/// <summary>
	/// Provides rotational navigation through a collection of items.  Like the "circle/carousel" feature
	/// in iTunes, items are expected to exist in circular fashion, where the list "wraps around".
	/// </summary>
	public class Ringer
	{
		//==========
		// Variables
		//==========
		private ArrayList	_Ring;				// List that operates like a circle
		/// <summary>
		/// Current is tracked by object, not index. With duplicate items, IndexOf always finds the
		/// first copy, so later duplicates are skipped by Next and Previous.
		/// </summary>
		private object	_Current;			// Current position in circle


		//==========
		// Constructor
		//==========
		/// <summary>
		/// Initializes a new instance of the Ringer class based on the specified collection.
		/// </summary>
		/// <param name="aICollection">The collection whose elements are copied to the new list.</param>
		public Ringer(ICollection aICollection)
		{
			// Does not set Current; it stays null until Add, Next or a Current assignment.
			_Ring	= new ArrayList(aICollection);		
		}

	
		//==========
		// Public Interface
		//==========
		#region Public Interface
		
		/// <summary>
		/// Inserts an object at the end of ring.  If the ring is empty, the current object is set to <i>aObject</i>.
		/// </summary>
		/// <param name="aObject">The object to insert.</param>
		public void Add(object aObject)
		{
			// A null item can be added, but a null Current reads as "no position", so Next moves
			// to index 0 again.
			_Ring.Add(aObject);

			// If there is no current object, then this will become the current object.
			if (_Current == null)
				this.Next();
		}


		/// <summary>
		/// Removes all objects from the ring.  The current object will be a null reference.
		/// </summary>
		public void Clear()
		{
			_Ring.Clear();
			_Current = null;
		}


		/// <summary>
		/// Returns the next object in the ring.  If the ring is empty, the returned value is null.
		/// </summary>
		/// <returns>The next object in the ring, based on the value of Current.</returns>
		public object Next()
		{
			_Current = this.WhatIsNext();
			return _Current;
		}


		/// <summary>
		/// Returns the previous object in the ring.  If the ring is empty, the returned value
		/// will be null.
		/// </summary>
		/// <returns>The previous object in the ring.</returns>
		public object Previous()
		{
			// When Current is missing (-1) or first (0), this wraps to the last item. For an empty
			// ring, index -1 is computed but never used.
			int l_Index = _Ring.IndexOf(_Current);
			if (l_Index <= 0)
				l_Index = _Ring.Count - 1;
			else
				l_Index--;
			if (_Ring.Count > 0)
				_Current = _Ring[l_Index];
			else
				_Current = null;
			return _Current;
		}


		/// <summary>
		/// Removes the first occurrence of an object from the ring.  This operation uses IndexOf().<br />
		/// If the object currently referenced is removed from the ring, a call to Next() is automatically issued
		/// to set the next object in the ring.
		/// </summary>
		/// <param name="aObject">The object to remove.</param>
		public void Remove(object aObject)
		{
			// Remove is done before the check so that Next finds the removed item missing (IndexOf
			// gives -1) and restarts at index 0, not at the item that followed it.
			_Ring.Remove(aObject);
			if (aObject == _Current)
				this.Next();
		}


		/// <summary>
		/// Takes an ICollection and fully resynchronizes the available list with that collection.
		/// </summary>
		/// <param name="aICollection">The collection whose elements are copied to the new list.</param>
		public void ResyncList(ICollection aICollection)
		{
			// Make new list.
			_Ring = new ArrayList(aICollection);
			// Start again at the first object.
			_Current = null;
			// Current is cleared before Next so that the first item is selected, or null when the
			// collection is empty.
			this.Next();
		}

	

		/// <summary>
		/// Returns the next object in the ring without changing the current position.
		/// </summary>
		/// <returns>The next object in the ring, based on the value of Current.</returns>
		public object WhatIsNext()
		{
			object l_Object = null;
			// A Current not in the ring, or a null Current, gives -1 and rolls over to index 0.
			// The last item also wraps to 0.
			int l_Index = _Ring.IndexOf(_Current);

			// Perform Rollover if necessary.
			if ((l_Index == -1) || (l_Index >= _Ring.Count - 1))
				l_Index = 0;
			else
				l_Index++;

			if (_Ring.Count > 0)
				l_Object = _Ring[l_Index];
			return l_Object;
		}


		/// <summary>
		/// The current object reference in the collection.  You can use this to move backwards in the ring
		/// by leveraging IndexOf() in conjunction with Next().
		/// </summary>
		public object Current
		{
			get
			{
				return _Current;
			}

			set
			{
				// Any object is accepted; a value not in the ring makes the next Next return the
				// first item.
				_Current = value;
			}
		}
		#endregion
	}
}
