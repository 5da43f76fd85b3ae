using System.Drawing;

namespace quavono
{
	/// <summary>
	/// Colors for a DropDownButton relating to the Metallic XP appearance (XP Theme)
	/// </summary>
	public class MetallicXPThemeDropDownButtonColors : DropDownButtonColors
	{
		/// <summary>
		/// Creates an instance of DropDownButtonColors
		/// </summary>
		public MetallicXPThemeDropDownButtonColors()
		{
			// Most fills here share one value, so only the hot and down states change the button
			// background.
			Fill						= Color.FromArgb( 229, 228, 232 );
			HotFill						= Color.FromArgb( 199, 199, 202 );
			DisabledFill				= Color.FromArgb( 229, 228, 232 );
			DownFill					= Color.FromArgb( 210, 211, 216 );
			SelectedFill				= Color.FromArgb( 229, 228, 232 );
			DisabledSelectedFill		= Color.FromArgb( 229, 228, 232 );

			HotBorder					= Color.FromArgb( 169, 171, 181 );
			DownBorder					= Color.FromArgb( 178, 180, 191 );
			SelectedBorder				= Color.FromArgb( 197, 194, 184 );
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
