/*
 * Lets row sorters be used wherever a non-generic IComparer is expected. Compare checks that both
 * arguments are matrix rows, casts them, and hands them to the subclass's CompareTo.
 */
using System;
using System.Collections;

namespace quavono
{
	public abstract class MatrixSorter : IComparer
	{
		protected abstract int CompareTo(MatrixRow aRow1, MatrixRow aRow2);
		#region IComparer Members
		int IComparer.Compare(object aObject1, object aObject2)
		{
			//test for right kind of object
			if (!(aObject1 is MatrixRow))
			{
				throw new Exception(this.GetType().FullName + string.Format(".Compare(): {0} is not a {1}", aObject1.GetType().Name, typeof(MatrixRow).Name));
			}
			if (!(aObject2 is MatrixRow))
			{
				throw new Exception(this.GetType().FullName + string.Format(".Compare(): {0} is not a {1}", aObject2.GetType().Name, typeof(MatrixRow).Name));
			}
			//compare objects
			MatrixRow r1 = (MatrixRow)aObject1;
			MatrixRow r2 = (MatrixRow)aObject2;
			return this.CompareTo(r1,r2);
		}
		#endregion
	}
}
