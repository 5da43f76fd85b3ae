/*
 * Supplies Tahoma fonts in fixed sizes and styles: 6, 7, 8 and 12 points, with bold and underline
 * variants at 8. Each getter constructs a new Font on every read, which the caller then owns.
 */
using System.Drawing;

namespace quavono {
	public class TackleBoxFonts {

	#region Public Fonts

		public Font LowProfileFont {

			get {

				// LowProfileFont and SmallFont build identical 7-point fonts.
				return new Font("Tahoma", 7F);
			}
		}

		public Font LargeFont {

			get {

				return new Font("Tahoma", 12F);
			}
		}

		public Font Font {
		
			get {

				return new Font("Tahoma", 8F);
			}
	
		}

		public Font BoldFont {

			get {

				return new Font("Tahoma", 8F, FontStyle.Bold);
			}
		}

		public Font SmallFont {

			get {

				return new Font("Tahoma", 7F);
			}
		}

		public Font SuperSmallFont {

			get {

				return new Font("Tahoma", 6F);
			}
		}

		public Font UnderlineFont {

			get {

				return new Font("Tahoma", 8F, FontStyle.Underline);
			}
		}


	#endregion

	#region Helper Methods

	#region Class Initializers

	public TackleBoxFonts() {

	}

	#endregion

	#endregion

	}

}
