/*
 * Colour set for a pan, covering a fill and a border. Each has normal, hot and disabled colours
 * and Show flags, held in a HotColorState. Every setter stores its value and then calls
 * TriggerChanged, and the two hot Show setters also pass the flag to ShowHotCounter.Value.
 */
using System.Drawing ;

namespace quavono {
	public class PanColors : ControlColors {
		HotColorState		_Fill ;
		HotColorState		_Border ;


		/// <summary>
		/// Turns off the hot fill and all three border flags, leaving the fill's normal and
		/// disabled flags at the HotColorState defaults. So unless a caller enables them, no border
		/// is shown and there is no hot fill.
		/// </summary>
		public PanColors() {
			_Fill = new HotColorState() ;
			_Border = new HotColorState() ;
			_Fill.ShowHot = false ;
			_Border.ShowNormal = false ;
			_Border.ShowDisabled = false ;
			_Border.ShowHot = false ;
		}

		/// <summary>
		/// The cast throws if the argument is not a PanColors. Each of this object's own states
		/// copies from the other's.
		/// </summary>
		protected override void InternalCopy(ControlColors aControlColors) {
			PanColors	vPanColors = (PanColors)aControlColors ;

			_Fill.Copy(vPanColors._Fill) ;
			_Border.Copy(vPanColors._Border) ;
		}

		public Color Fill {
			get {return _Fill.Normal ;}
			set {
				_Fill.Normal = value ;
				TriggerChanged() ;
			}
		}
		public Color HotFill {
			get {return _Fill.Hot ;}
			set {
				_Fill.Hot = value ;
				TriggerChanged() ;
			}
		}
		public Color DisabledFill {
			get {return _Fill.Disabled ;}
			set {
				_Fill.Disabled = value ;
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
		public bool ShowHotFill {
			get {return _Fill.ShowHot ;}
			set {
				_Fill.ShowHot = value ;
				ShowHotCounter.Value = value ; 
				TriggerChanged() ;
			}
		}
		public bool ShowDisabledFill {
			get {return _Fill.ShowDisabled ;}
			set {
				_Fill.ShowDisabled = value ;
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
		public Color HotBorder {
			get {return _Border.Hot ;}
			set {
				_Border.Hot = value ;
				TriggerChanged() ;
			}
		}
		public Color DisabledBorder {
			get {return _Border.Disabled ;}
			set {
				_Border.Disabled = value ;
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
		public bool ShowHotBorder {
			get {return _Border.ShowHot ;}
			set {
				_Border.ShowHot = value ;
				ShowHotCounter.Value = value ; 
				TriggerChanged() ;
			}
		}
		public bool ShowDisabledBorder {
			get {return _Border.ShowDisabled ;}
			set {
				_Border.ShowDisabled = value ;
				TriggerChanged() ;
			}
		}
	}
}
