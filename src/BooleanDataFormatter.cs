/*
 * Formats a boxed bool as "True" or "False" and ignores the format string.
 */
namespace quavono
{
	public class BooleanDataFormatter : DataFormatter
	{
		public override string Format( object aData, string aFormat )
		{
			return ((bool) aData).ToString();
		}
	}
} 
