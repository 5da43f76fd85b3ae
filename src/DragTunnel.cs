namespace quavono
{
	/// <summary>
	/// Used to redirect mouse events during an active drag operation.
	/// </summary>
	public class DragTunnel : IDragTunnel
	{
		private Control _Handler;

		/// <summary>
		/// The handler must implement IDragger, IClicker and ICursorSetter. Every control in its
		/// parent graph must implement IChildren. Otherwise the casts below throw.
		/// </summary>
		public DragTunnel( Control aHandler )
		{
			_Handler = aHandler;
		}

		/// <summary>
		/// Redirect mouse events to the handler.
		/// </summary>
		void IDragTunnel.MouseMove()
		{
			( (IDragger) _Handler ).Dragger.MouseMove();
			( (IClicker) _Handler ).Clicker.MouseMove();
			// On a move, the dragger and clicker update before the control itself. MouseUp
			// reverses this: the control goes first.
			_Handler.MouseMove();
		}

		/// <summary>
		/// Redirect mouse events to the handler.
		/// </summary>
		void IDragTunnel.MouseUp()
		{
			_Handler.MouseUp();
			( (IDragger) _Handler ).Dragger.MouseUp();
			( (IClicker) _Handler ).Clicker.MouseUp();

			// trigger MouseUp on the child clickers of the parent graph
			ControlCollection controlCollection = _Handler.GetParentGraph();
			// An empty parent graph skips the child clicker pass entirely.
			if ( controlCollection.Count > 0 )
			{
				if ( controlCollection[ controlCollection.Count - 1 ].Form != null ) // when app exits form is null
				{
					// The graph is walked from its last entry to its first.
					for ( int i = controlCollection.Count - 1; i > -1; i-- )
					{
						Control control = controlCollection[ i ];
						( (IChildren) control ).Children.ChildClicker.MouseUp();
					}
				}
			}
		}

		/// <summary>
		/// Redirect mouse events to the handler.
		/// </summary>
		void IDragTunnel.SetCursor()
		{
			( (ICursorSetter) _Handler ).CursorSetter.Set();
		}

		/// <summary>
		/// Returns the Control being redirected.
		/// </summary>
		Control IDragTunnel.Handler
		{
			get
			{
				return _Handler;
			}
		}

	}
}
