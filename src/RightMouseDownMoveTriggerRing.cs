/*
 * A trigger ring that accepts only RightMouseDownMoveTrigger instances; the params constructor
 * passes each given trigger, in array order, to Add, which stores it in the inherited Triggers.
 */
namespace quavono
{
	public class RightMouseDownMoveTriggerRing : TriggerRing
	{
		public RightMouseDownMoveTriggerRing()
		{
		}
		
		public RightMouseDownMoveTriggerRing(params RightMouseDownMoveTrigger[] aTriggers)
		{
			foreach(RightMouseDownMoveTrigger aTrigger in aTriggers)
			{
				Add(aTrigger);
			}
		}

		public void Add(RightMouseDownMoveTrigger aTrigger)
		{
			Triggers.Add(aTrigger);
		}
		
		public void Remove(RightMouseDownMoveTrigger aTrigger)
		{
			Triggers.Remove(aTrigger);
		}
	}
}
