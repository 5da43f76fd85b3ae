namespace quavono
{
	/// <summary>
	/// Formats a boxed DateTime with the given format string under the current culture; a null or
	/// empty format gives the general pattern.
	/// </summary>
	public class DateTimeDataFormatter : DataFormatter
	{
		public override string Format( object aData, string aFormat )
		{
			return ((System.DateTime) aData).ToString( aFormat );
		}
	}
} 
