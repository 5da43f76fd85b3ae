namespace quavono
{
	/// <summary>
	/// Orders two boxed uint values. Each must be boxed as uint exactly, because unboxing does not
	/// convert an int.
	/// </summary>
	public class UnsignedIntegerDataComparer : DataComparer
	{
		public override int Compare( object aObject1, object aObject2 )
		{
			uint
				lValue1 = (uint) aObject1;
			uint
				lValue2 = (uint) aObject2;
			return lValue1.CompareTo( lValue2 );
		}
	}
} 
