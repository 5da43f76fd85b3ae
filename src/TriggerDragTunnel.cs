/*
 * Routes a left-button drag across a set of controls. A left press on any added control makes that
 * control the pilot and registers this tunnel with the hub's CreateDragTunnel event. Mouse moves
 * go to the pilot and to a contains tunnel, and Handler switches to the control the contains
 * tunnel reports whenever that differs from the hot control. MouseUp releases the pilot, but
 * Handler keeps its last value.
 */
namespace quavono
{
	public class TriggerDragTunnel : IDragTunnel
	{
		private MouseMoveContainsTunnel _ContainsTunnel;
		private Control	_Pilot;
		private Control _DragHandler;
		
		public TriggerDragTunnel()
		{
			_ContainsTunnel = new MouseMoveContainsTunnel();
		}
		
		private void ControlLeftMouseDownHandler(Control aControl)
		{
			_Pilot = aControl; 
			_Pilot.Form.ControlSystem.Hub.CreateDragTunnel += new CreateDragTunnelDelegate(CreateDragTunnelHandler);
			_DragHandler = _Pilot;
		}

		private void CreateDragTunnelHandler(Control aHandler, ref IDragTunnel aIDragTunnel)
		{
			aIDragTunnel = this;
		}

		public void Add(Control aControl)
		{
			_ContainsTunnel.Add(aControl);
			((IClicker)aControl).Clicker.Cycle.LeftMouseDown += new LeftMouseDownDelegate(ControlLeftMouseDownHandler);
		}

		public void Remove(Control aControl)
		{
			_ContainsTunnel.Remove(aControl);
			((IClicker)aControl).Clicker.Cycle.LeftMouseDown -= new LeftMouseDownDelegate(ControlLeftMouseDownHandler);
		}
		
		/// <summary>
		/// Needs an earlier left press on an added control; with _Pilot null this throws.
		/// </summary>
		void IDragTunnel.MouseMove()
		{
			((IClicker)_Pilot).Clicker.MouseMove();
			_ContainsTunnel.MouseMove();
			HotControlSelector aHotControlSelector = _Pilot.HotControlSelector;
			Control aHotControl = aHotControlSelector.HotControl;
			
			if((_ContainsTunnel.Handler != null) && (_ContainsTunnel.Handler != aHotControl))
			{
				_DragHandler = _ContainsTunnel.Handler;
			}
		}

		void IDragTunnel.MouseUp()
		{
			((IClicker)_Pilot).Clicker.MouseUp();
			_Pilot.Form.ControlSystem.Hub.CreateDragTunnel -= new CreateDragTunnelDelegate(CreateDragTunnelHandler);
			_Pilot = null;
		}

		void IDragTunnel.SetCursor()
		{
		}

		public Control Handler
		{
			get
			{
				return _DragHandler;
			}
		}
	}
}
