/*
 * Formats a boxed System.Drawing.Color as text and ignores the format string.
 */
namespace quavono
{
	public class ColorDataFormatter : DataFormatter
	{
		public override string Format( object aData, string aFormat )
		{
            System.Drawing.Color
                lValue = (System.Drawing.Color) aData;
            // A known color gives its plain name; any other color falls back to Color.ToString.
            if( lValue.IsKnownColor )
            {
                return lValue.Name;
            }
            return lValue.ToString();
        }
	}
} 
