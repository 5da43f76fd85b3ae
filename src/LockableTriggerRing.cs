/*
 * Lets at most one of its LockableTriggers be locked at a time. Add and Remove set and clear each
 * trigger's Ring so that the trigger reports lock changes here. Lock and Unlock throw when called
 * in the wrong state. Unlock hides the locked trigger's popup, clears its Locked flag and turns
 * HotTrack back on after Lock turned it off.
 */
namespace quavono
{
	public class LockableTriggerRing : TriggerRing
	{
		/* Private Fields */
		private LockableTrigger _LockedTrigger;
		private bool _Locked;

		/* Constructors */
		public LockableTriggerRing() { }

		public LockableTriggerRing(params LockableTrigger[] aLockableTriggers)
		{
			LockableTriggerRing lTriggerRing = this;

			foreach (LockableTrigger lLockableTrigger in aLockableTriggers)
				lTriggerRing.Add(lLockableTrigger);
		}

		public void Add(LockableTrigger aTrigger)
		{
			aTrigger.Ring = this;
			Triggers.Add(aTrigger);
		}

		/* Methods */
		public void Lock(LockableTrigger aLockedTrigger)
		{
			if (_Locked) throw new System.Exception(GetType().FullName + ".Lock(): Locked is true.");

			HotTrack = false;

			_Locked = true;
			_LockedTrigger = aLockedTrigger;
		}

		public void Remove(LockableTrigger aTrigger)
		{
			aTrigger.Ring = null;
			Triggers.Remove(aTrigger);
		}

		public void Unlock()
		{
			if (!_Locked) throw new System.Exception(GetType().FullName + ".Unlock(): Locked is false.");

			HotTrack = true;

			_Locked = false;

			_LockedTrigger.Hide();
			_LockedTrigger.Locked = false;
			_LockedTrigger = null;
		}

		/* Properties */
		public bool Locked
		{
			get	{ return _Locked; }
		}
	}
}
