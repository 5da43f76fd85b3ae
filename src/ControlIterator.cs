/*
 * Walks a list of controls depth-first in pre-order: each control is returned before its
 * descendants, and a control implementing IChildren gets a nested iterator over its children. Once
 * everything has been visited, Next returns false and Current becomes null, and further calls keep
 * returning false. For a root A with children B and C, the single-control constructor yields A,
 * then B, then C.
 */
namespace quavono
{
	/// <summary>
	/// Summary description for ControlIterator.
	/// </summary>
	public class ControlIterator
	{
		private ControlIterator		_ChildIterator;

		private ControlCollection	_Controls;
		private int					_CurrentIndex;

		private Control				_Current;

		public ControlIterator( ControlCollection aControls )
		{
			_Controls		= aControls;
			_CurrentIndex	= -1;
		}

		public ControlIterator( Control aControl )
		{
			_Controls = new ControlCollection();
			_Controls.Add( aControl );
			_CurrentIndex	= -1;
		}

		public bool Next()
		{
			if( _ChildIterator != null )
			{
				_ChildIterator.Next();
				_Current = _ChildIterator.Current;
				// An exhausted child iterator is dropped, and the same call moves on to the next
				// sibling, so no empty step is ever returned.
				if( _Current == null )
				{
					_ChildIterator = null;
				}
			}
			if( _ChildIterator == null && _CurrentIndex < _Controls.Count )
			{
				_CurrentIndex++;
				if( _CurrentIndex < _Controls.Count )
				{
					_Current = _Controls[_CurrentIndex];
					if( _Current is IChildren )
					{
						ControlCollection
							lTemp = ((IChildren) _Current).Children.Controls;
						_ChildIterator = new ControlIterator( lTemp );
					}
				}
				else
				{
					_Current = null;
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
