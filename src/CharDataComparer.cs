/*
 * Orders two boxed char values by unboxing them and comparing their UTF-16 code values.
 */
namespace quavono
{
	public class CharDataComparer : DataComparer
	{
		public override int Compare( object aObject1, object aObject2 )
		{
			char
				lValue1 = (char) aObject1;
			char
				lValue2 = (char) aObject2;
			return lValue1.CompareTo( lValue2 );
		}
	}
} 
