namespace quavono
{
	/// <summary>
	/// Hands a form resize to every overlay's Bounds, which grow by the deltas and pass the cycle
	/// on to their resize listeners (a GridBag listens to its own Bounds and lays its cells out).
	/// </summary>
	public class ResizeCycle
	{
		private ControlCollection _FormOverlays;

		public ResizeCycle(ControlCollection aFormOverlays)
		{
			_FormOverlays = aFormOverlays;
		}

		public void Start()
		{
			foreach (FormOverlay lFormOverlay in _FormOverlays)
			{
				((IResize)lFormOverlay.Bounds).Start();
			}
		}

		public void Resize(int aWidthDelta, int aHeightDelta)
		{
			foreach (FormOverlay lFormOverlay in _FormOverlays)
			{
				((IResize)lFormOverlay.Bounds).Resize(aWidthDelta, aHeightDelta);
			}
		}

		public void End()
		{
			foreach (FormOverlay lFormOverlay in _FormOverlays)
			{
				((IResize)lFormOverlay.Bounds).End();
			}
		}
	}
}
