/*
 * Formatters that turn a boxed value into text. Objects use ToString; floats and unsigned ints use
 * ToString with the format string; strings go through String.Format when a format is given.
 */
using System;

namespace quavono
{
	public class ObjectDataFormatter : DataFormatter
	{
		public override string Format(object aData, string aFormat)
		{
			return aData.ToString();
		}
	}
	
	public class SingleDataFormatter : DataFormatter
	{
		public override string Format(object aData, string aFormat)
		{
			// The unboxing cast throws unless aData is a boxed float.
			float value = (float) aData;
			return value.ToString(aFormat);
		}
	}
	
	public class StringDataFormatter : DataFormatter
	{
		public override string Format(object aData, string aFormat)
		{
			if (aData is string) {
				string stringValue = (string) aData;
				if (aFormat != null) {
					// aFormat acts as a composite format, with the string as argument 0.
					return String.Format(aFormat,stringValue);
				}
				return stringValue.ToString();
			}
			return aData.ToString();
		}
	}
	
	public class UnsignedIntegerDataFormatter : DataFormatter
	{
		public override string Format(object aData, string aFormat)
		{
			// The unboxing cast throws unless aData is a boxed uint.
			uint value = (uint) aData;
			return value.ToString(aFormat);
		}
	}

}
