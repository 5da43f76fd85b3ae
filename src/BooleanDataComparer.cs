/*
 * Orders two boxed bool values by unboxing them; false sorts before true.
 */
namespace quavono
{
	public class BooleanDataComparer : DataComparer
	{
		public override int Compare( object aObject1, object aObject2 )
		{
			bool
				lValue1 = (bool) aObject1;
			bool
				lValue2 = (bool) aObject2;
			return lValue1.CompareTo( lValue2 );
		}
	}
} 
