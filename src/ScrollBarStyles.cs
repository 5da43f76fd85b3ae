/*
 * Static factory for the three built-in styles. The private constructor prevents instances, and
 * each property read returns a new style object.
 */
namespace quavono
{
	public sealed class ScrollBarStyles
	{
		private ScrollBarStyles()
		{
		}

		public static NormalScrollBarStyle Normal
		{
			get
			{
				return new NormalScrollBarStyle();
			}
		}
		
		public static SmallScrollBarStyle Small
		{
			get
			{
				return new SmallScrollBarStyle();
			}
		}
		
		public static MiniScrollBarStyle Mini
		{
			get
			{
				return new MiniScrollBarStyle();
			}
		}
	}
}
