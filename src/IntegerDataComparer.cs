namespace quavono
{
	/// <summary>
	/// Orders two boxed ints. A boxed long or short fails the unboxing cast.
	/// </summary>
	public class IntegerDataComparer : DataComparer
	{
		public override int Compare( object aObject1, object aObject2 )
		{
			int
				lValue1 = (int) aObject1;
			int
				lValue2 = (int) aObject2;
			return lValue1.CompareTo( lValue2 );
		}
	}
} 
