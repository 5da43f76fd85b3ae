/*
 * Overlapper that ignores the bounds it is asked about and returns its one given collection every
 * time.
 */
namespace quavono
{
	public class NullOverlapper : Overlapper
	{
		private ControlCollection _Controls;
		
		public NullOverlapper(ControlCollection aControls)
		{
			_Controls = aControls;
		}
				
		public override ControlCollection GetControls(Bounds aVirtualBounds)
		{
			return _Controls;
		}
	}
}
