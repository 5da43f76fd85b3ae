namespace quavono
{
	/// <summary>
	/// Formats a boxed decimal with the given numeric format string, so "N2" gives two decimals.
	/// </summary>
	public class DecimalDataFormatter : DataFormatter
	{
		public override string Format( object aData, string aFormat )
		{
			return ((decimal) aData).ToString( aFormat );
		}
	}
} 
