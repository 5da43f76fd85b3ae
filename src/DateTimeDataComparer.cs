namespace quavono
{
	/// <summary>
	/// Orders two boxed DateTime values. DateTime.CompareTo compares ticks and ignores Kind.
	/// </summary>
	public class DateTimeDataComparer : DataComparer
	{
		public override int Compare( object aObject1, object aObject2 )
		{
			System.DateTime
				lValue1 = (System.DateTime) aObject1;
			System.DateTime
				lValue2 = (System.DateTime) aObject2;
			return lValue1.CompareTo( lValue2 );
		}
	}
} 
