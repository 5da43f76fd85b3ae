/*
 * Walks controls from last to first in post-order: a control implementing IChildren is returned
 * only after its children, which are themselves walked backwards. At the end, Previous returns
 * false and Current is null. For a root A with children B and C, the single-control constructor
 * yields C, then B, then A.
 */
namespace quavono
{
	/// <summary>
	/// Summary description for ReverseControlIterator.
	/// </summary>
	public class ControlReverseIterator
	{
		private ControlReverseIterator	_ChildIterator;

		private ControlCollection		_Controls;
		private int						_CurrentIndex;

		private Control					_Current;

		public ControlReverseIterator( ControlCollection aControls )
		{
			_Controls		= aControls;
			_CurrentIndex	= _Controls.Count -1;
		}

		public ControlReverseIterator( Control aControl )
		{
			_Controls = new ControlCollection();
			_Controls.Add( aControl );
			_CurrentIndex	= 0;
		}

		public bool Previous()
		{
			// Cleared at each call, so a finished child iterator or an exhausted list leaves
			// Current null.
			_Current = null;
			if( _ChildIterator != null )
			{
				_ChildIterator.Previous();
				_Current = _ChildIterator.Current;
				if( _Current == null )
				{
					_ChildIterator = null;
					// Once the children are done, the parent they belong to is returned, and the
					// index moves to the sibling before it.
					_Current = _Controls[_CurrentIndex];
					_CurrentIndex--;
				}
			}
			if( _Current == null && _CurrentIndex > -1 )
			{
				_Current = _Controls[_CurrentIndex];
				if( _Current is IChildren )
				{
					ControlCollection
						lTemp = ((IChildren) _Current).Children.Controls;
					if( lTemp.Count > 0 )
					{
						_ChildIterator = new ControlReverseIterator( lTemp );
						_ChildIterator.Previous();
						_Current = _ChildIterator.Current;
					}
					else
					{
						// A container without children is returned at once, like a plain control.
						_CurrentIndex--;
					}
				}
				else
				{
					_CurrentIndex--;
				}
			}

			return _Current != null;
		}

		public Control Current
		{
			get
			{
				return _Current;
			}
		}
	}
}
