namespace quavono
{
	/// <summary>
	/// Formats a boxed double with the given numeric format string under the current culture.
	/// </summary>
	public class DoubleDataFormatter : DataFormatter
	{
		public override string Format( object aData, string aFormat )
		{
			return ((double) aData).ToString( aFormat );
		}
	}
} 
