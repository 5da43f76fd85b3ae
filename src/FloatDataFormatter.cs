namespace quavono
{
	/// <summary>
	/// Formats a boxed float with the given numeric format string under the current culture.
	/// </summary>
	public class FloatDataFormatter : DataFormatter
	{
		public override string Format( object aData, string aFormat )
		{
			return ((float) aData).ToString( aFormat );
		}
	}
} 
