namespace quavono
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Sees the messages of a FormAdapter before the default Form handling: a frame click reaches
	/// the control system, a size/move loop runs as a SizeMoveMode, and a size change outside a
	/// loop (maximize, restore, a programmatic resize) lays the controls out again at once.
	/// </summary>
	/// <remarks>
	/// Under Mono a window manager's move, resize or maximize arrives as WM_SYSCOMMAND,
	/// WM_ENTERSIZEMOVE, WM_WINDOWPOSCHANGED, WM_EXITSIZEMOVE with no frame click and no WM_SIZE;
	/// a programmatic resize as WM_WINDOWPOSCHANGED alone.
	/// </remarks>
	public class SLIME : IMessageFilter
	{
		private const int WM_SIZE = 0x0005;
		private const int WM_WINDOWPOSCHANGED = 0x0047;
		private const int WM_NCLBUTTONDOWN = 0x00A1;
		private const int WM_NCRBUTTONDOWN = 0x00A4;
		private const int WM_NCMBUTTONDOWN = 0x00A7;
		private const int WM_SYSCOMMAND = 0x0112;
		private const int WM_ENTERSIZEMOVE = 0x0231;
		private const int WM_EXITSIZEMOVE = 0x0232;
		private const int SC_MOVE = 0xF010;

		private FormAdapter _FormAdapter;
		private SizeMoveMode _Mode;

		public SLIME(FormAdapter aFormAdapter)
		{
			_FormAdapter = aFormAdapter;
		}

		public bool PreFilterMessage(ref Message aMessage)
		{
			// Only watches the application's queue; nothing is filtered out.
			Show("queue", aMessage);
			return false;
		}

		public void ProcessMessage(ref Message aMessage)
		{
			Show("window", aMessage);
			switch (aMessage.Msg)
			{
				case WM_NCLBUTTONDOWN:
				case WM_NCRBUTTONDOWN:
				case WM_NCMBUTTONDOWN:
					_FormAdapter.NCMouseDown();
					break;
				case WM_SYSCOMMAND:
					// The low bits carry the hit-test code on Windows.
					if (((int)aMessage.WParam & 0xFFF0) == SC_MOVE)
					{
						_FormAdapter.Moving = true;
					}
					break;
				case WM_ENTERSIZEMOVE:
					// Under Mono the loop start is the only sign of a click on the frame.
					_FormAdapter.NCMouseDown();
					_Mode = new SizeMoveMode(_FormAdapter);
					_Mode.Complete += new ModeCompleteDelegate(ModeCompleteHandler);
					break;
			}

			// On Windows the default handling of WM_SYSCOMMAND runs the whole size/move loop.
			_FormAdapter.ProcessMessage(ref aMessage);

			switch (aMessage.Msg)
			{
				case WM_SIZE:
				case WM_WINDOWPOSCHANGED:
					SizeChanged();
					break;
				case WM_EXITSIZEMOVE:
					if (_Mode != null)
					{
						_Mode.End();
					}
					break;
			}
		}

		/// <summary>
		/// Compares the client size with the size the controls were laid out for; Windows sends
		/// WM_SIZE inside WM_WINDOWPOSCHANGED, so the second look finds no change.
		/// </summary>
		private void SizeChanged()
		{
			Size lDelta = _FormAdapter.ClientSize - _FormAdapter.ControlSystem.ControlOverlay.Bounds.Size;
			if (_FormAdapter.WindowState == FormWindowState.Minimized)
			{
				// The layout keeps its size while minimized, and a paint of the iconic window is
				// dropped.
				_FormAdapter.EatNextPaint = true;
			}
			else if (lDelta != Size.Empty)
			{
				if (!_FormAdapter.Visible)
				{
					// A hidden form's overlays take its client size at once; its Bounds are left
					// alone, as its handle can be made while they are being set.
					_FormAdapter.Initialize();
				}
				else if (_Mode != null)
				{
					_Mode.Resize(lDelta);
				}
				else if (_FormAdapter.quavonoBounds.Size == _FormAdapter.Size && _FormAdapter.quavonoClientBounds.Size == _FormAdapter.ClientSize)
				{
					// The Bounds already took the new size: FormAdapter resyncs them when the window
					// moves with the size change (maximize, restore, a move and resize in one).
					_FormAdapter.RestoreSize(new Point(lDelta));
				}
				else
				{
					// DoResize moves the Bounds by the delta too, unless the change comes from
					// setting them.
					_FormAdapter.StartResize();
					_FormAdapter.DoResize(lDelta.Width, lDelta.Height);
					_FormAdapter.EndResize();
				}
			}
		}

		private void Show(string aSource, Message aMessage)
		{
			if (_FormAdapter.ShowMessages)
			{
				Console.WriteLine("SLIME " + aSource + ": " + aMessage);
			}
		}

		private void ModeCompleteHandler()
		{
			_Mode = null;
		}

		/// <summary>
		/// Ends a running mode: a size/move loop does not outlive the form's activation.
		/// </summary>
		public void FormDeactivated()
		{
			if (_Mode != null)
			{
				_Mode.End();
			}
		}

		public SizeMoveMode Mode
		{
			get
			{
				return _Mode;
			}
		}
	}
}
