/*
 * Holds only RightMouseUpMoveTrigger instances; the params constructor passes each array element
 * to Add, which puts it into the inherited Triggers collection.
 */
namespace quavono
{
	public class RightMouseUpMoveTriggerRing : TriggerRing
	{
		public RightMouseUpMoveTriggerRing()
		{
		}
		
		public RightMouseUpMoveTriggerRing(params RightMouseUpMoveTrigger[] aTriggers)
		{
			foreach(RightMouseUpMoveTrigger aTrigger in aTriggers)
			{
				Add(aTrigger);
			}
		}
		
		public void Add(RightMouseUpMoveTrigger aTrigger)
		{
			Triggers.Add(aTrigger);
		}
		
		public void Remove(RightMouseUpMoveTrigger aTrigger)
		{
			Triggers.Remove(aTrigger);
		}
	}
}
