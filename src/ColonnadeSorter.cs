/*
 * Base comparer for sorting ListBoxRow objects through the non-generic IComparer interface.
 * Compare checks that both arguments are rows and then defers to CompareTo, which subclasses
 * implement.
 */
using System;
using System.Collections;

namespace quavono
{
	public abstract class ColonnadeSorter : IComparer
	{
		protected abstract int CompareTo(ListBoxRow aRow1, ListBoxRow aRow2);

		#region IComparer Members

		int IComparer.Compare(object aObject1, object aObject2)
		{
			// A null argument also fails this test, and the message's GetType call then throws
			// NullReferenceException.
			if(!(aObject1 is ListBoxRow)) 
			{
				throw new Exception(this.GetType().FullName + String.Format(".Compare(): {0} is not a {1}", aObject1.GetType().Name, typeof(ListBoxRow).Name));
			}
			if(!(aObject2 is ListBoxRow)) 
			{
				throw new Exception(this.GetType().FullName + String.Format(".Compare(): {0} is not a {1}", aObject2.GetType().Name, typeof(ListBoxRow).Name));
			}
			ListBoxRow row1 = (ListBoxRow) aObject1;
			ListBoxRow row2 = (ListBoxRow) aObject2;	
			return CompareTo(row1, row2);
		}
		#endregion
	}
}
