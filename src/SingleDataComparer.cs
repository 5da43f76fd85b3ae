namespace quavono
{
	/// <summary>
	/// Orders two boxed System.Single values, with the same result as FloatDataComparer.
	/// </summary>
	public class SingleDataComparer : DataComparer
	{
		public override int Compare( object aObject1, object aObject2 )
		{
			float
				lValue1 = (float) aObject1;
			float
				lValue2 = (float) aObject2;
			return lValue1.CompareTo( lValue2 );
		}
	}
} 
