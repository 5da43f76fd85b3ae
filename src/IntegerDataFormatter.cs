namespace quavono
{
	/// <summary>
	/// Formats a boxed int with the given numeric format string, so "D4" turns 7 into "0007".
	/// </summary>
	public class IntegerDataFormatter : DataFormatter
	{
		public override string Format( object aData, string aFormat )
		{
			return ((int) aData).ToString( aFormat );
		}
	}
} 
