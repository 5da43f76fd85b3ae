/*
 * On each MouseMove call, finds the first registered control that is enabled and visible and whose
 * Bounds contain its own MouseMovePoint, and exposes it as Handler.
 */
using Delegates = quavono;

namespace quavono
{
	public class MouseMoveContainsTunnel
	{
		private ControlCollection _Controls;
		private Control _Handler;

		/* Constructors */
		public MouseMoveContainsTunnel()
		{
			_Controls = new ControlCollection();
		}

		/* Private Methods */
		private void MouseMove(ControlCollection aControls)
		{
			int lIndex = 0;
			// Handler is reset before every scan and the loop stops at the first hit, so
			// earlier-added controls win. With no match or no controls, Handler stays null.
			while (_Handler == null && lIndex < aControls.Count)
			{
				Control lControl = aControls[lIndex];
				bool lVisibleEnabled = (lControl.Enabled && lControl.Visible);

				if (lVisibleEnabled && lControl.Bounds.Contains(lControl.MouseMovePoint))
					_Handler = lControl;
				else lIndex += 1;
			}
		}

		/* Public Methods */
		public void MouseMove()
		{
			_Handler = null;
			MouseMove(_Controls);
		}

		public void Add(Control aControl)
		{
			_Controls.Add(aControl);
		}

		public void Remove(Control aControl)
		{
			_Controls.Remove(aControl);
		}

		public Control Handler
		{
			get { return _Handler; }
		}
	}
}
