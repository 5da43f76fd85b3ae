/*
 * Base for comparers that order two boxed values, returning a negative, zero or positive int.
 */
namespace quavono
{
	public abstract class DataComparer
	{
		public abstract int Compare( object aObject1, object aObject2 );
	}
}
