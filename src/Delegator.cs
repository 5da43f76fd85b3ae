/*
 * Static helpers that combine a delegate into a multicast chain or remove one from it. Removing
 * throws when the delegate is absent from a non-null chain.
 */
using System;

namespace quavono
{
	// this class ensures that a delegate won't be added twice
	public sealed class Delegator
	{
		// prevent instantiation since everything is static...
		private Delegator() {}
		
		public static Delegate Add(Delegate aEventDelegate, Delegate aNewDelegate)
		{
			if (aEventDelegate != null) {
				Delegate[] invocations = aEventDelegate.GetInvocationList();
				// Array.IndexOf uses delegate equality, so the same method bound to the same
				// target counts as already present.
				int index = Array.IndexOf(invocations,aNewDelegate);
				if (index != -1) {
					throw new Exception(typeof(Delegator).FullName + String.Format(".Add(): {0} already in delegate list.",aNewDelegate.Target.GetType().Name));
				}
			}
			return Delegate.Combine(aEventDelegate,aNewDelegate);
		}
		
		public static Delegate Remove(Delegate aEventDelegate, Delegate aNewDelegate)
		{
			// When the chain is null no check runs, and Delegate.Remove returns null.
			if (aEventDelegate != null) {
				Delegate[] invocations = aEventDelegate.GetInvocationList();
				int index = Array.IndexOf(invocations,aNewDelegate);
				if (index == -1) {
					throw new Exception(typeof(Delegator).FullName + String.Format(".Remove(): {0} not in delegate list.",aNewDelegate.Target.GetType().Name));
				}
			}
			return Delegate.Remove(aEventDelegate,aNewDelegate);
		}
	}
}
