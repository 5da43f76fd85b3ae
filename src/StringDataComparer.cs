/*
 * Orders two values as text, comparing them directly when both are strings and comparing their
 * ToString output otherwise.
 */
namespace quavono
{
	public class StringDataComparer : DataComparer
	{
		public override int Compare( object aObject1, object aObject2 )
		{
			string
				lValue1,
				lValue2;
			if( ( aObject1 is string ) && ( aObject2 is string ) )
			{ // This attempts to speedup sorting by not calling ToString
				lValue1 = (string) aObject1;
				lValue2 = (string) aObject2;
				return lValue1.CompareTo( lValue2 );
			}
			// Mixed input falls back to text, so the number 5 against the string "10" compares "5"
			// with "10" and sorts after it.
			lValue1 = aObject1.ToString();
			lValue2 = aObject2.ToString();
			return lValue1.CompareTo( lValue2 );
		}
	}
} 
