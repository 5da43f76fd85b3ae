namespace quavono
{
	/// <summary>
	/// Orders two boxed doubles. double.CompareTo sorts NaN before every other value.
	/// </summary>
	public class DoubleDataComparer : DataComparer
	{
		public override int Compare( object aObject1, object aObject2 )
		{
			double
				lValue1 = (double) aObject1;
			double
				lValue2 = (double) aObject2;
			return lValue1.CompareTo( lValue2 );
		}
	}
} 
