using System.Drawing;

namespace quavono
{
	/// <summary>
	/// A type that encapsulates a native Form through a FormAdapter.
	/// </summary>
	public class Form : System.Windows.Forms.ApplicationContext, IGetClientRectangle
	{
		#region Constructors

		/// <summary>
		/// Runs once, before the first Form of any kind is created.
		/// </summary>
		static Form()
		{
			Registration.TriggerRegistration();
		}

		/// <summary>
		/// The adapter must exist before ControlSystem.Form is set, because that setter reads
		/// WindowsForm and its client rectangle. MainForm is assigned last, once the adapter is
		/// fully wired.
		/// </summary>
		public Form()
		{
			// bootstrap the control system
			_FormAdapter = new FormAdapter();
			// Manual start position keeps the window where Bounds places it instead of letting
			// Windows choose.
			_FormAdapter.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			_FormAdapter.ControlSystem = new ControlSystem();
			_FormAdapter.ControlSystem.Form = this;
			base.MainForm = _FormAdapter;
		}

		#endregion

		#region Fields

		/// <summary>
		/// Returns the native FormAdapter.
		/// </summary>
		protected FormAdapter FormAdapter
		{
			get
			{
				return _FormAdapter;
			}
		}

		private FormAdapter _FormAdapter;

		#endregion

		#region Methods

		/// <summary>
		/// Converts the specified client coordinates of the Form to screen coordinates.
		/// </summary>
		/// <param name="aFormPoint"></param>
		/// <returns></returns>
		public System.Drawing.Point PointToScreen( System.Drawing.Point aFormPoint )
		{
			return _FormAdapter.PointToScreen( aFormPoint );
		}

		/// <summary>
		/// Redraw the Form. 
		/// </summary>
		public void Refresh()
		{
			// call ControlSystem
			( (FormAdapter) _FormAdapter ).ControlSystem.PaintDeck.FormBlaster.Refresh( this );
		}

		#endregion

		#region Properties

		/// <summary>
		/// Returns true if the Form owns the input focus.
		/// </summary>
		public bool Active
		{
			get
			{
				return _FormAdapter.Active;
			}
		}

		/// <summary>
		/// Returns the colors of the Form's ControlOverlay.
		/// </summary>
		public ControlOverlayColors Colors
		{
			get
			{
				// This throws if ControlSystem has been set to null.
				return this.FormAdapter.ControlSystem.ControlOverlay.Colors;
			}
			set
			{
				this.FormAdapter.ControlSystem.ControlOverlay.Colors = value;
			}
		}

		/// <summary>
		/// Returns the current ControlOverlay.
		/// Assigning a new control overlay replaces the current control overlay.
		/// </summary>
		public ControlOverlay ControlOverlay
		{
			get
			{
				return _FormAdapter.ControlSystem.ControlOverlay;
			}
			set
			{
				_FormAdapter.ControlSystem.SetControlOverlay( value );
			}
		}

		/// <summary>
		/// Returns the ControlOverlay's ControlPool.
		/// </summary>
		public ControlPool ControlPool
		{
			get
			{
				return _FormAdapter.ControlSystem.Hub.ControlPool;
			}
		}

		/// <summary>
		/// Returns the Form's ControlSystem.
		/// </summary>
		public ControlSystem ControlSystem
		{
			get
			{
				return _FormAdapter.ControlSystem;
			}
			set
			{
				// The old system is detached from this form before the new one is attached, so the
				// two never share it. Setting null leaves the adapter without a system, and the
				// properties here that go through it will throw.
				if ( _FormAdapter.ControlSystem != null )
				{
					// null the old references
					_FormAdapter.ControlSystem.Form = null;
				}

				// set the new references
				_FormAdapter.ControlSystem = value;
				if ( _FormAdapter.ControlSystem != null ) _FormAdapter.ControlSystem.Form = this;
			}
		}

		/// <summary>
		/// Returns Graphics.
		/// </summary>
		/// <returns></returns>
		public System.Drawing.Graphics CreateGraphics()
		{
			return _FormAdapter.CreateGraphics();
		}

		/// <summary>
		/// Returns a Cursor.
		/// </summary>
		public Cursor Cursor
		{
			get
			{
				return _FormAdapter.CursorController.Cursor;
			}
			// A null Cursor throws inside CursorController.
			set
			{
				// this saves the cursor for later maintenance and sets the cursor
				_FormAdapter.CursorController.Cursor = value;
			}
		}

		/// <summary>
		/// Returns the Overlay whose Location is the same as the dragged Control's Location.
		/// </summary>
		public DragOverlay DragOverlay
		{
			get
			{
				return _FormAdapter.ControlSystem.DragOverlay;
			}
		}

		/// <summary>
		/// Returns the Form's FocusRing.
		/// </summary>
		public FocusRing FocusRing
		{
			get
			{
				return _FormAdapter.ControlSystem.Hub.FocusRing;
			}
		}

		/// <summary>
		/// Returns the HotControlSelector that selects the Cursor.
		/// </summary>
		public HotControlSelector HotControlSelector
		{
			get
			{
				return _FormAdapter.ControlSystem.HotControlSelector;
			}
		}

		/// <summary>
		/// Returns the Form's Keyboard.
		/// </summary>
		public Keyboard Keyboard
		{
			get
			{
				return ( _FormAdapter.Keyboard );
			}
		}

		/// <summary>
		/// Returns the Form's Mouse.
		/// </summary>
		public Mouse Mouse
		{
			get
			{
				return ( _FormAdapter.Mouse ); 
			}
		}

		/// <summary>
		/// Returns the Form's PaintDeck.
		/// </summary>
		public PaintDeck PaintDeck
		{
			get
			{
				return _FormAdapter.ControlSystem.PaintDeck;
			}
		}

		/// <summary>
		/// Returns the Form's Player.
		/// </summary>
		public Player Player
		{
			get
			{
				return _FormAdapter.Player;
			}
		}

		/// <summary>
		/// Returns the PopupOverlay that paints Tooltip Controls.
		/// </summary>
		public PopupOverlay PopupOverlay
		{
			get
			{
				return _FormAdapter.ControlSystem.PopupOverlay;
			}
		}

		/// <summary>
		/// Returns the size and position of the Form.
		/// </summary>
		public Bounds Bounds
		{
			get
			{
				return _FormAdapter.quavonoBounds;
			}
		}

		/// <summary>
		/// Returns the client area size and position.
		/// </summary>
		public Bounds ClientBounds
		{
			get
			{
				return _FormAdapter.quavonoClientBounds;
			}
		}

		/// <summary>
		/// Set or get the Text of the title bar of the Form.
		/// </summary>
		public string Text
		{
			get
			{
				return ( (System.Windows.Forms.Form) _FormAdapter ).Text;
			}
			set
			{
				( (System.Windows.Forms.Form) _FormAdapter ).Text = value;
			}
		}

		/// <summary>
		/// Returns the native Microsoft Form that is wrapped by the ControlSystem Form.
		/// </summary>
		public System.Windows.Forms.Form WindowsForm
		{
			get
			{
				return _FormAdapter;
			}
		}

		/// <summary>
		/// Returns the ClientRectangle to IGetClientRectangle.
		/// </summary>
		System.Drawing.Rectangle IGetClientRectangle.ClientRectangle
		{
			get
			{
				// Reads the adapter's own client bounds, so the value can be used before the
				// native ClientRectangle is ready.
				return _FormAdapter.quavonoClientBounds.AsRectangle;
			}
		}

		#endregion

	}
}
