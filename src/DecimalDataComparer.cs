namespace quavono
{
	/// <summary>
	/// Orders two boxed decimals. Each must be boxed as decimal exactly, because unboxing does not
	/// convert.
	/// </summary>
	public class DecimalDataComparer : DataComparer
	{
		public override int Compare( object aObject1, object aObject2 )
		{
			decimal
				lValue1 = (decimal) aObject1;
			decimal
				lValue2 = (decimal) aObject2;
			return lValue1.CompareTo( lValue2 );
		}
	}
} 
