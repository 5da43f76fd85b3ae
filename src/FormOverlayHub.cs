/*
 * Holds a form's overlays and routes mouse, cursor, colour and resize events to them through
 * tunnels built on that one list. A mouse down that finds a handler opens a drag tunnel. Until
 * mouse up, moves and cursor requests go to that drag tunnel instead of the general tunnels, and
 * mouse up closes it. Adding or removing an overlay also adds or removes its controls in a control
 * pool. The pool follows the Form property together with the focus ring and the default button
 * ring.
 */
namespace quavono
{
	using System.Drawing;
	using System.Windows.Forms;

	public class FormOverlayHub
	{
		private Form _Form;
		private ControlCollection _FormOverlays;
		private ControlPool _Pool;

		private MouseDownTunnel _MouseDownTunnel;
		private MouseMoveTunnel _MouseMoveTunnel;
		private MouseUpTunnel _MouseUpTunnel;
		private SetCursorTunnel _SetCursorTunnel;
		private SystemColorsChangedTunnel _SystemColorsChangedTunnel;

		/// <summary>
		/// Non-null only between a mouse down that found a handler and the next mouse up or form
		/// change.
		/// </summary>
		private IDragTunnel _IDragTunnel;

		private ResizeCycle _ResizeCycle;

		private FocusRing _FocusRing;
		private SystemButtonDefaultRing _SystemButtonDefaultRing;

		private CreateDragTunnelDelegate _CreateDragTunnelDelegate;

		public FormOverlayHub()
		{
			_FormOverlays = new ControlCollection();

			_Pool = new ControlPool();

			_MouseDownTunnel = new MouseDownTunnel(_FormOverlays);
			_MouseMoveTunnel = new MouseMoveTunnel(_FormOverlays);
			_MouseUpTunnel = new MouseUpTunnel(_FormOverlays);
			_SetCursorTunnel = new SetCursorTunnel(_FormOverlays);
			_SystemColorsChangedTunnel = new SystemColorsChangedTunnel(_FormOverlays);

			_ResizeCycle = new ResizeCycle(_FormOverlays);

			_FocusRing = new FocusRing();
			_SystemButtonDefaultRing = new SystemButtonDefaultRing();
		}

		~FormOverlayHub()
		{
			GarbageCollectorLog.Collected(this);
		}

		public void Add(FormOverlay aFormOverlay)
		{
			// The overlay's controls enter the pool before the overlay enters the list.
			_Pool.AddControls(aFormOverlay);
			_FormOverlays.Add(aFormOverlay);
		}

		public void Remove(FormOverlay aFormOverlay)
		{
			_Pool.RemoveControls(aFormOverlay);
			_FormOverlays.Remove(aFormOverlay);
		}

		public void Insert(int aIndex, FormOverlay aFormOverlay)
		{
			_Pool.AddControls(aFormOverlay);
			_FormOverlays.Insert(aIndex, aFormOverlay);
		}

		public void FormDeactivated()
		{
			foreach (FormOverlay lFormOverlay in _FormOverlays)
			{
				lFormOverlay.FormDeactivated();
			}
		}

		public void MouseDown()
		{
			_MouseDownTunnel.MouseDown();

			if (_MouseDownTunnel.Handler != null)
			{
				// Subscribers to CreateDragTunnel may supply a drag tunnel through the ref
				// argument. If the result is still null, a default DragTunnel is built on the
				// handler; a tunnel left from an earlier unreleased press is passed in and kept
				// unless replaced.
				this.TriggerCreateDragTunnel(_MouseDownTunnel.Handler, ref _IDragTunnel);
				if (_IDragTunnel == null)
				{
					_IDragTunnel = new DragTunnel(_MouseDownTunnel.Handler);
				}
			}
		}

		public Control MouseMove()
		{
			Control lHandler = null;

			// During a drag the drag tunnel's handler is returned, even if the general move tunnel
			// would pick another control.
			if (_IDragTunnel != null)
			{
				_IDragTunnel.MouseMove();
				lHandler = _IDragTunnel.Handler;
			}
			else
			{
				_MouseMoveTunnel.MouseMove();
				lHandler = _MouseMoveTunnel.Handler;
			}

			return lHandler;
		}

		public void MouseUp()
		{
			if (_IDragTunnel != null)
			{
				_IDragTunnel.MouseUp();
				_IDragTunnel = null;
			}
			else
			{
				_MouseUpTunnel.MouseUp();
			}
		}

		public void NCMouseDown()
		{
			foreach (FormOverlay lFormOverlay in _FormOverlays)
			{
				lFormOverlay.NCMouseDown();
			}
		}

		/// <summary>
		/// Sets every overlay to the client size. Overlays that implement IResize also get a start,
		/// resize and end cycle with the difference from their old size; for example, a 200x100
		/// overlay and a 250x90 client give Resize(50, -10).
		/// </summary>
		public void ResyncSize(Size aClientSize)
		{
			Size lClientSize = aClientSize;

			int lWidthDelta;
			int lHeightDelta;

			foreach (FormOverlay lFormOverlay in _FormOverlays)
			{
				if (lFormOverlay is IResize)
				{
					lWidthDelta = lClientSize.Width - lFormOverlay.Bounds.Width;
					lHeightDelta = lClientSize.Height - lFormOverlay.Bounds.Height;
					lFormOverlay.Bounds.Size = aClientSize;
					((IResize)lFormOverlay).Start();
					((IResize)lFormOverlay).Resize(lWidthDelta, lHeightDelta);
					((IResize)lFormOverlay).End();
				}
				else
				{
					lFormOverlay.Bounds.Size = aClientSize;
				}
			}
		}

		public void SetCursor()
		{
			if (_IDragTunnel != null)
			{
				_IDragTunnel.SetCursor();
			}
			else
			{
				_SetCursorTunnel.SetCursor();
			}
		}

		public void SystemColorsChanged()
		{
			_SystemColorsChangedTunnel.SystemColorsChanged();
		}

		public ControlPool ControlPool
		{
			get
			{
				return _Pool;
			}
		}

		public FocusRing FocusRing
		{
			get
			{
				return _FocusRing;
			}
		}

		public SystemButtonDefaultRing SystemButtonDefaultRing
		{
			get
			{
				return _SystemButtonDefaultRing;
			}
		}

		public Form Form
		{
			get
			{
				return _Form;
			}
			set
			{
				// The pool is told before and after the change, with the new and old form, and any
				// open drag is dropped in between.
				Form lOldForm = _Form;
				_Pool.TriggerBeforeFormChanged(value, lOldForm);
				_IDragTunnel = null;
				_Form = value;
				_Pool.Form = _Form;
				_FocusRing.Form = _Form;
				_SystemButtonDefaultRing.Form = _Form;
				_Pool.TriggerAfterFormChanged(value, lOldForm);
			}
		}

		public ResizeCycle ResizeCycle
		{
			get
			{
				return _ResizeCycle;
			}
		}

		public ControlCollection Overlays
		{
			get
			{
				return _FormOverlays;
			}
		}

		private void TriggerCreateDragTunnel(Control aHandler, ref IDragTunnel aIDragTunnel)
		{
			// Does nothing when no one has subscribed, which leaves the ref argument as it was.
			if (_CreateDragTunnelDelegate != null)
			{
				_CreateDragTunnelDelegate(aHandler, ref aIDragTunnel);
			}
		}

		public event CreateDragTunnelDelegate CreateDragTunnel
		{
			add
			{
				_CreateDragTunnelDelegate = (CreateDragTunnelDelegate)Delegator.Add(_CreateDragTunnelDelegate, value);
			}
			remove
			{
				_CreateDragTunnelDelegate = (CreateDragTunnelDelegate)Delegator.Remove(_CreateDragTunnelDelegate, value);
			}
		}
	}
}
