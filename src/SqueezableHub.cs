/*
 * Passes each squeeze step to every registered participant in insertion order, so one call moves a
 * whole group. Zap runs a complete start, squeeze and end cycle with a single delta.
 */
namespace quavono
{
	public class SqueezableHub
	{
		// fields -----------------------------------------------------------
		private ISqueezableCollection _ISqueezables;

		// constructors -----------------------------------------------------
		public SqueezableHub()
		{
			_ISqueezables = new ISqueezableCollection();
		}

		// methods ----------------------------------------------------------
		public void Add(ISqueezable aISqueezable)
		{
			_ISqueezables.Add(aISqueezable);
		}

		public void Clear()
		{
			_ISqueezables.Clear();
		}

		public void Remove(ISqueezable aISqueezable)
		{
			_ISqueezables.Remove(aISqueezable);
		}

		/// <summary>
		/// For squeeze atoms, Zap(10) leaves each value 10 above where it stood before the call.
		/// </summary>
		public void Zap(int aDelta)
		{
			Start();
			Squeeze(aDelta);
			End();
		}

		public void Start()
		{
			foreach(ISqueezable lISqueezable in _ISqueezables)
			{
				lISqueezable.Start();
			}
		}
		public void Squeeze(int aDelta)
		{
			foreach(ISqueezable lISqueezable in _ISqueezables)
			{
				lISqueezable.Squeeze(aDelta);
			}
		}
		public void End()
		{
			foreach(ISqueezable lISqueezable in _ISqueezables)
			{
				lISqueezable.End();
			}
		}
		public void Cancel()
		{
			foreach(ISqueezable lISqueezable in _ISqueezables)
			{
				lISqueezable.Cancel();
			}
		}
	}
}
