namespace quavono
{
	/// <summary>
	/// Base for formatters that turn a boxed value into text, using an optional format string.
	/// </summary>
	public abstract class DataFormatter
	{
		public abstract string Format( object aData, string aFormat );
	}
}
