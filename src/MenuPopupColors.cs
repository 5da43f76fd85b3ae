/*
 * Holds a popup's four colours: fill, border, image strip, and the fill shown under its menu
 * button. Each is a ColorState, of which only the normal colour and its Show flag are used. Every
 * setter stores the value and then calls TriggerChanged, and InternalCopy brings all four states
 * over from another MenuPopupColors.
 */
using System.Drawing ;

namespace quavono {
	public class MenuPopupColors : ControlColors {
		ColorState		_Fill ;
		ColorState		_Border ;
		ColorState		_ImageStrip ;
		ColorState		_MenuButtonDisplayedFill ;

		/// <summary>
		/// Each state starts new. The theme subclasses then set their colours through the setters
		/// below, each of which raises a change.
		/// </summary>
		public MenuPopupColors() {
			_Fill = new ColorState() ;
			_Border = new ColorState() ;
			_ImageStrip = new ColorState() ;
			_MenuButtonDisplayedFill = new ColorState() ;
		}

		/// <summary>
		/// The cast throws if the argument is not a MenuPopupColors. Each of this object's own
		/// states copies from the matching state of the other, rather than being replaced.
		/// </summary>
		protected override void InternalCopy(ControlColors aControlColors) {
			MenuPopupColors	vMenuPopupColors = (MenuPopupColors)aControlColors ;

			_Fill.Copy(vMenuPopupColors._Fill) ;
			_Border.Copy(vMenuPopupColors._Border) ;
			_ImageStrip.Copy(vMenuPopupColors._ImageStrip) ;
			_MenuButtonDisplayedFill.Copy(vMenuPopupColors._MenuButtonDisplayedFill) ;
		}

		public Color Fill {
			get {return _Fill.Normal ;}
			set {
				_Fill.Normal = value ;
				TriggerChanged() ;
			}
		}
		
		public Color Border {
			get {return _Border.Normal ;}
			set {
				_Border.Normal = value ;
				TriggerChanged() ;
			}
		}
		public Color ImageStrip {
			get {return _ImageStrip.Normal ;}
			set {
				_ImageStrip.Normal = value ;
				TriggerChanged() ;
			}
		}
		public Color MenuButtonDisplayedFill {
			get {return _MenuButtonDisplayedFill.Normal ;}
			set {
				_MenuButtonDisplayedFill.Normal = value ;
				TriggerChanged() ;
			}
		}

		public bool ShowFill {
			get {return _Fill.ShowNormal ;}
			set {
				_Fill.ShowNormal = value ;
				TriggerChanged() ;
			}
		}
		public bool ShowBorder {
			get {return _Border.ShowNormal ;}
			set {
				_Border.ShowNormal = value ;
				TriggerChanged() ;
			}
		}
		public bool ShowImageStrip {
			get {return _ImageStrip.ShowNormal ;}
			set {
				_ImageStrip.ShowNormal = value ;
				TriggerChanged() ;
			}
		}
		public bool ShowMenuButtonDisplayedFill {
			get {return _MenuButtonDisplayedFill.ShowNormal ;}
			set {
				_MenuButtonDisplayedFill.ShowNormal = value ;
				TriggerChanged() ;
			}
		}
	}
}
