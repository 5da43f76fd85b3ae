/*
 * Defines the squeeze protocol, in which a participant is started, squeezed, then either ended or
 * cancelled. The collection of participants allows duplicates and ignores removal of an absent
 * item.
 */
using System.Collections;

namespace quavono
{
	public interface ISqueezable
	{
		void Start();
		void Squeeze(int aDelta);
		void End();
		void Cancel();
	}

	public class ISqueezableCollection
		: CollectionBase
	{
		// constructors -----------------------------------------------------

		// properties -------------------------------------------------------

		// methods ----------------------------------------------------------
		public void Add(ISqueezable aISqueezable)
		{
			InnerList.Add(aISqueezable);
		}

		public void Remove(ISqueezable aISqueezable)
		{
			InnerList.Remove(aISqueezable);
		}

		public ISqueezable this[int aIndex]
		{
			get
			{
				return (ISqueezable) InnerList[aIndex];
			}
		}
	}
}
