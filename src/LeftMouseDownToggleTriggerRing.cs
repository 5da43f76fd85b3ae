/*
 * Collects LeftMouseDownToggleTrigger objects in the base ring's Triggers collection. The params
 * constructor adds each argument in order through Add, and Remove takes one back out.
 */
namespace quavono
{
	public class LeftMouseDownToggleTriggerRing : TriggerRing
	{
		/* Constructors */
		public LeftMouseDownToggleTriggerRing()
		{
		}

		public LeftMouseDownToggleTriggerRing(params LeftMouseDownToggleTrigger[] aTriggers)
		{
			LeftMouseDownToggleTriggerRing lTriggerRing = this;

			foreach (LeftMouseDownToggleTrigger lTrigger in aTriggers) lTriggerRing.Add(lTrigger);
		}

		public void Add(LeftMouseDownToggleTrigger aTrigger)
		{
			Triggers.Add(aTrigger);
		}

		public void Remove(LeftMouseDownToggleTrigger aTrigger)
		{
			Triggers.Remove(aTrigger);
		}
	}
}
