namespace quavono
{
	/// <summary>
	/// Orders any two objects by their ToString text, so the number 10 sorts before 9.
	/// </summary>
	public class ObjectDataComparer : DataComparer
	{
		public override int Compare( object aObject1, object aObject2 )
		{
			return aObject1.ToString().CompareTo( aObject2.ToString() );
		}
	}
} 
