using System.Windows.Forms;
using System.Drawing;

namespace quavono {
	/// <summary>
	/// Colors used to paint a TextButton.
	/// </summary>
	public class TextButtonColors : ControlColors {
		private LockedColorState _Text;
		private LockedColorState _Fill;
		private LockedColorState _Border;
		private ColorState       _Focus;

		/// <summary>
		/// Default TextButtonColors constructor.
		/// </summary>
		public TextButtonColors() {
			_Text    =  new LockedColorState();
			_Fill    =  new LockedColorState();
			_Border  =  new LockedColorState();
			
		  // Each hot flag that is turned on also sets ShowHotCounter, which the setters below keep
		  // in step.
		  _Text.ShowHot =              true;    ShowHotCounter.Value =          true;		
		  _Fill.ShowHot =              true;    ShowHotCounter.Value =          true;
		  // By default the border is shown in the normal, disabled, hot and down states, while the
		  // text and fill are shown only in the hot state.
		  _Border.ShowNormal =         true;
		  _Border.ShowDisabled =       true;
		  _Border.ShowHot =            true;
		  // ShowHotCounter is set here after ShowDown although this line turns on no hot flag.
		  _Border.ShowDown =           true;    ShowHotCounter.Value =          true;
			
			// The focus color uses a plain ColorState, which has no locked or selected state.
			_Focus   =  new ColorState();
		}

		/// <summary>
		/// Copies color states from another TextButtonColors into this.
		/// </summary>
		protected override void InternalCopy(ControlColors aControlColors) {
			// The cast throws an InvalidCastException unless the source is a TextButtonColors.
			TextButtonColors lTextButtonColors =  (TextButtonColors)aControlColors;

			// All four states are copied, including the focus state, so a copy takes over every
			// visible color.
			_Text.Copy(   lTextButtonColors._Text  );
			_Fill.Copy(   lTextButtonColors._Fill  );
			_Border.Copy( lTextButtonColors._Border);
			_Focus.Copy(  lTextButtonColors._Focus );
		}

		/// <summary>
		/// Normal text color.
		/// </summary>
		public Color Text {
			get { return _Text.Normal; }
			// Every setter calls TriggerChanged after storing the value, so each single change
			// raises its own notification.
			set { _Text.Normal = value; TriggerChanged(); }
		}

		/// <summary>
		/// Hot text color.
		/// </summary>
		public Color HotText {
			get { return _Text.Hot; }
			set { _Text.Hot = value; TriggerChanged(); }
		}

		/// <summary>
		/// Disabled text color.
		/// </summary>
		public Color DisabledText {
			get { return _Text.Disabled; }
			set { _Text.Disabled = value; TriggerChanged(); }
		}

		/// <summary>
		/// Down text color.
		/// </summary>
		public Color DownText {
			get { return _Text.Down; }
			set { _Text.Down = value; TriggerChanged(); }
		}

		/// <summary>
		/// Selected text color.
		/// </summary>
		public Color SelectedText {
			get { return _Text.Selected; }
			set { _Text.Selected = value; TriggerChanged(); }
		}

		/// <summary>
		/// Locked text color.
		/// </summary>
		public Color LockedText {
			get { return _Text.Locked; }
			set { _Text.Locked = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show normal text color.
		/// </summary>
		public bool ShowText {
			get { return _Text.ShowNormal; }
			set { _Text.ShowNormal = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show hot text color.
		/// </summary>
		public bool ShowHotText {
			get { return _Text.ShowHot; }
			// Only the three hot Show setters pass their value on to ShowHotCounter; the other
			// Show setters leave it alone.
			set { _Text.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show disabled text color.
		/// </summary>
		public bool ShowDisabledText {
			get { return _Text.ShowDisabled; }
			set { _Text.ShowDisabled = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show down text color.
		/// </summary>
		public bool ShowDownText {
			get { return _Text.ShowDown; }
			set { _Text.ShowDown = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show selected text color.
		/// </summary>
		public bool ShowSelectedText {
			get { return _Text.ShowSelected; }
			set { _Text.ShowSelected = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show locked text color.
		/// </summary>
		public bool ShowLockedText {
			get { return _Text.ShowLocked; }
			set { _Text.ShowLocked = value; TriggerChanged(); }
		}

		/// <summary>
		/// Fill color.
		/// </summary>
		public Color Fill {
			get { return _Fill.Normal; }
			set { _Fill.Normal = value; TriggerChanged(); }
		}

		/// <summary>
		/// Hot fill color.
		/// </summary>
		public Color HotFill {
			get { return _Fill.Hot; }
			set { _Fill.Hot = value; TriggerChanged(); }
		}

		/// <summary>
		/// Disabled fill color.
		/// </summary>
		public Color DisabledFill {
			get { return _Fill.Disabled; }
			set { _Fill.Disabled = value; TriggerChanged(); }
		}

		/// <summary>
		/// Down fill color.
		/// </summary>
		public Color DownFill {
			get { return _Fill.Down; }
			set { _Fill.Down = value; TriggerChanged(); }
		}

		/// <summary>
		/// Selected fill color.
		/// </summary>
		public Color SelectedFill {
			get { return _Fill.Selected; }
			set { _Fill.Selected = value; TriggerChanged(); }
		}

		/// <summary>
		/// Locked fill color.
		/// </summary>
		public Color LockedFill {
			get { return _Fill.Locked; }
			set { _Fill.Locked = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show fill color.
		/// </summary>
		public bool ShowFill {
			get { return _Fill.ShowNormal; }
			set { _Fill.ShowNormal = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show hot fill color.
		/// </summary>
		public bool ShowHotFill {
			get { return _Fill.ShowHot; }
			set { _Fill.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show disabled fill color.
		/// </summary>
		public bool ShowDisabledFill {
			get { return _Fill.ShowDisabled; }
			set { _Fill.ShowDisabled = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show down fill color.
		/// </summary>
		public bool ShowDownFill {
			get { return _Fill.ShowDown; }
			set { _Fill.ShowDown = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show selected fill color.
		/// </summary>
		public bool ShowSelectedFill {
			get { return _Fill.ShowSelected; }
			set { _Fill.ShowSelected = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show locked fill color.
		/// </summary>
		public bool ShowLockedFill {
			get { return _Fill.ShowLocked; }
			set { _Fill.ShowLocked = value; TriggerChanged(); }
		}

		/// <summary>
		/// Border color.
		/// </summary>
		public Color Border {
			get { return _Border.Normal; }
			set { _Border.Normal = value; TriggerChanged(); }
		}

		/// <summary>
		/// Hot border color.
		/// </summary>
		public Color HotBorder {
			get { return _Border.Hot; }
			set { _Border.Hot = value; TriggerChanged(); }
		}

		/// <summary>
		/// Disabled border color.
		/// </summary>
		public Color DisabledBorder {
			get { return _Border.Disabled; }
			set { _Border.Disabled = value; TriggerChanged(); }
		}

		/// <summary>
		/// Down border color.
		/// </summary>
		public Color DownBorder {
			get { return _Border.Down; }
			set { _Border.Down = value; TriggerChanged(); }
		}

		/// <summary>
		/// Selected border color.
		/// </summary>
		public Color SelectedBorder {
			get { return _Border.Selected; }
			set { _Border.Selected = value; TriggerChanged(); }
		}

		/// <summary>
		/// Locked border color.
		/// </summary>
		public Color LockedBorder {
			get { return _Border.Locked; }
			set { _Border.Locked = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show border color.
		/// </summary>
		public bool ShowBorder {
			get { return _Border.ShowNormal; }
			set { _Border.ShowNormal = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show hot border color.
		/// </summary>
		public bool ShowHotBorder {
			get { return _Border.ShowHot; }
			set { _Border.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show disabled border color.
		/// </summary>
		public bool ShowDisabledBorder {
			get { return _Border.ShowDisabled; }
			set { _Border.ShowDisabled = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show down border color.
		/// </summary>
		public bool ShowDownBorder {
			get { return _Border.ShowDown; }
			set { _Border.ShowDown = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show selected border color.
		/// </summary>
		public bool ShowSelectedBorder {
			get { return _Border.ShowSelected; }
			set { _Border.ShowSelected = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show locked border color.
		/// </summary>
		public bool ShowLockedBorder {
			get { return _Border.ShowLocked; }
			set { _Border.ShowLocked = value; TriggerChanged(); }
		}

		/// <summary>
		/// Focus color.
		/// </summary>
		public Color Focus {
			get { return _Focus.Normal; }
			set { _Focus.Normal = value; TriggerChanged(); }
		}

		/// <summary>
		/// Show focus color.
		/// </summary>
		public bool ShowFocus {
			get { return _Focus.ShowNormal; }
			set { _Focus.ShowNormal = value; TriggerChanged(); }
		}
	}
}
