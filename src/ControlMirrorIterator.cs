/*
 * Walks a tree of ControlMirror objects depth-first in pre-order, returning each mirror before the
 * mirrors in its Mirrors collection. Once the tree is exhausted, Next returns false and Current is
 * null.
 */
using System;

namespace quavono
{
	/// <summary>
	/// Summary description for ControlMirrorIterator.
	/// </summary>
	public class ControlMirrorIterator
	{
		private ControlMirrorIterator	_ChildIterator;

		private ControlMirrorCollection	_ControlMirrors;
		private int						_CurrentIndex;

		private ControlMirror			_Current;

		public ControlMirrorIterator( ControlMirrorCollection aControlMirrors )
		{
			_ControlMirrors	= aControlMirrors;
			_CurrentIndex	= -1;
		}

		public ControlMirrorIterator( ControlMirror aControlMirror )
		{
			_ControlMirrors = new ControlMirrorCollection();
			_ControlMirrors.Add( aControlMirror );
			_CurrentIndex	= -1;
		}

		#region Iterator Methods

			public bool Next()
			{
				if( _ChildIterator != null )
				{
					_ChildIterator.Next();
					_Current = _ChildIterator.Current;
					if( _Current == null )
					{
						_ChildIterator = null;
					}
				}
				if( _ChildIterator == null && _CurrentIndex < _ControlMirrors.Count )
				{
					_CurrentIndex++;
					if( _CurrentIndex < _ControlMirrors.Count )
					{
						_Current = _ControlMirrors[_CurrentIndex];
						// Every mirror gets a child iterator, even one with no nested mirrors. An
						// empty iterator is discarded on the next call, which then moves to the
						// sibling in the same step. For a single mirror M without nested mirrors,
						// Next yields M and then false.
						_ChildIterator = new ControlMirrorIterator( _Current.Mirrors );
					}
					else
					{
						_Current = null;
					}
				}
				return _Current != null;
			}

			public ControlMirror Current
			{
				get
				{
					return _Current;
				}
			}

		#endregion
	}
}
