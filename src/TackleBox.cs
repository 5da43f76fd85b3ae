/*
 * A static holder for one shared set of colors, fonts and sizes, created together in the static
 * constructor and read through the three properties.
 */
namespace quavono
{
	public sealed class TackleBox
	{
		private TackleBox()
		{
		}
		
		private static TackleBoxColors	_Colors;
		private static TackleBoxFonts	_Fonts;
		private static TackleBoxSizes	_Sizes;
		
		static TackleBox()
		{
			_Colors = new TackleBoxColors();
			_Fonts = new TackleBoxFonts();
			_Sizes = new TackleBoxSizes();

			// Runs once, right after the colors object is created and before any property can be
			// read.
			_Colors.SystemColorsChange();
		}

		public static TackleBoxColors Colors
		{
			get
			{
				return _Colors;
			}
		}
		
		public static TackleBoxFonts Fonts
		{
			get
			{
				return _Fonts;
			}
		}
		
		public static TackleBoxSizes Sizes
		{
			get
			{
				return _Sizes;
			}
		}
	}
}
