/*
 * Formats a boxed char as a one-character string and ignores the format string.
 */
namespace quavono
{
	public class CharDataFormatter : DataFormatter
	{
		public override string Format( object aData, string aFormat )
		{
			return ((char) aData).ToString();
		}
	}
} 
