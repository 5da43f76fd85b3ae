/*
 * Pan colour sets for three fixed themes, each setting the normal, hot and disabled fill and
 * border through the PanColors setters. In every one of them the disabled colours equal the normal
 * ones. The setters leave the Show flags alone, so the hot fill and borders stay hidden as
 * PanColors sets them. XPThemePanColors instead copies the TackleBox.Colors pan set, and does so
 * again on a system colour change.
 */
using System.Drawing ;

namespace quavono {
	public class BlueXPThemePanColors : PanColors {
		public BlueXPThemePanColors() {
			Fill = Color.FromArgb(239 , 237 , 222) ;
			Border = Color.FromArgb(197 , 194 , 184) ;
			HotFill = Color.FromArgb(193 , 210 , 238) ;
			HotBorder = Color.FromArgb(49,106,197);
			DisabledFill = Color.FromArgb(239 , 237 , 222) ;
			DisabledBorder = Color.FromArgb(197 , 194 , 184) ;
		}
	}

	public class HomesteadXPThemePanColors : PanColors {
		public HomesteadXPThemePanColors() {
			Fill = Color.FromArgb(239 , 237 , 222) ;
			Border = Color.FromArgb(197 , 194 , 184) ;
			HotFill = Color.FromArgb(206 , 209 , 195) ;
			HotBorder = Color.FromArgb(147 , 160 , 112) ;
			DisabledFill = Color.FromArgb(239 , 237 , 222) ;
			DisabledBorder = Color.FromArgb(197 , 194 , 184) ;
		}
	}

	public class MetallicXPThemePanColors : PanColors {
		public MetallicXPThemePanColors() {
			Fill = Color.FromArgb(229 , 228 , 232) ;
			Border = Color.FromArgb(169 , 171 , 181) ;
			HotFill = Color.FromArgb(199 , 199 , 202) ;
			HotBorder = Color.FromArgb(169 , 171 , 181) ;
			DisabledFill = Color.FromArgb(229 , 228 , 232) ;
			DisabledBorder = Color.FromArgb(169 , 171 , 181) ;
		}
	}

	public class XPThemePanColors : PanColors {
		public XPThemePanColors() {
			Copy(TackleBox.Colors.XPThemePanColors) ;
		}

		/// <summary>
		/// Copies again, so the pan colours pick up the set's values after a system colour change.
		/// </summary>
		public override void SystemColorsChanged() {
			Copy(TackleBox.Colors.XPThemePanColors) ;
		}
	}
}
