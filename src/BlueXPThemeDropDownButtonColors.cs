using System.Drawing;

namespace quavono
{
	/// <summary>
	/// Colors for a DropDownButton relating to the Blue XP appearance (default XP Theme)
	/// </summary>
	public class BlueXPThemeDropDownButtonColors : DropDownButtonColors 
	{
		/// <summary>
		/// Creates an instance of DropDownButtonColors
		/// </summary>
		public BlueXPThemeDropDownButtonColors()
		{
			// The presets assign every fill and arrow color but leave the normal and disabled
			// border colors unassigned, since the base constructor has those border flags turned
			// off.
			Fill						= Color.FromArgb( 236, 233, 216 );
			HotFill						= Color.FromArgb( 193, 210, 238 );
			DisabledFill				= Color.FromArgb( 239, 237, 222 );
			DownFill					= Color.FromArgb( 152, 181, 226 );
			SelectedFill				= Color.FromArgb( 239, 237, 222 );
			DisabledSelectedFill		= Color.FromArgb( 239, 237, 222 );

			// Hot, down and selected borders share one color in this preset, so only the fill
			// shows which of those states the button is in.
			HotBorder					= Color.FromArgb( 49, 106, 197 );
			DownBorder					= Color.FromArgb( 49, 106, 197 );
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
