using System.Drawing;

namespace quavono
{
	public abstract class Painter
	{
		public abstract void Prepare(Graphics aGraphics, Control aControl);
		public abstract void Paint(Graphics aGraphics, Control aControl);
		public abstract void Cleanup(Graphics aGraphics, Control aControl);

		~Painter()
		{
			GarbageCollectorLog.Collected(this);
		}
		
		public bool IsTranslucent(Color aColor)
		{
			return aColor.A != 255;
		}

	}
	
	public class NullPainter : Painter
	{
		public override void Prepare(Graphics aGraphics, Control aControl)
		{
		}

		public override void Paint(Graphics aGraphics, Control aControl)
		{
		}

		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
		}

	}
}
