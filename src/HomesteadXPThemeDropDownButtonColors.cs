using System.Drawing;

namespace quavono
{
	/// <summary>
	/// Colors for a DropDownButton relating to the Homestead XP appearance (XP Theme)
	/// </summary>
	public class HomesteadXPThemeDropDownButtonColors : DropDownButtonColors
	{
		/// <summary>
		/// Creates an instance of DropDownButtonColors
		/// </summary>
		public HomesteadXPThemeDropDownButtonColors()
		{
			// Fill, DisabledFill and the selected fills match the Blue preset; only the hot and
			// down colors differ.
			Fill						= Color.FromArgb( 236, 233, 216 );
			HotFill						= Color.FromArgb( 206, 209, 195 );
			DisabledFill				= Color.FromArgb( 239, 237, 222 );
			DownFill					= Color.FromArgb( 201, 208, 184 );
			SelectedFill				= Color.FromArgb( 239, 237, 222 );
			DisabledSelectedFill		= Color.FromArgb( 239, 237, 222 );

			HotBorder					= Color.FromArgb( 147, 160, 112 );
			DownBorder					= Color.FromArgb( 147, 160, 112 );
			// SelectedBorder keeps the blue value used by the Blue preset and does not use this
			// preset's hot and down border color.
			SelectedBorder				= Color.FromArgb( 49, 106, 197 );
			DisabledSelectedBorder		= Color.FromArgb( 197, 194, 184 );

			Arrow						= Color.Black;
			HotArrow					= Color.Black;
			DisabledArrow				= Color.FromArgb( 197, 194, 184 );
			DownArrow					= Color.Black;
			SelectedArrow				= Color.Black;
			DisabledSelectedArrow		= Color.FromArgb( 197, 194, 184 );
		}
	}
} // namespace quavono
