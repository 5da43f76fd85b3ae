/*
 * Holds a check box color scheme, split by drawn part and by state such as normal, hot, disabled,
 * down and mixed, with a show flag beside each color. Every property setter writes one value into
 * the matching part's state object and then calls TriggerChanged; the ShowHot setters also pass
 * their value to ShowHotCounter.Value. The base constructor fixes the default show flags, and
 * three theme subclasses then fill in colors through the public setters. XPThemeCheckBoxColors
 * instead copies everything from TackleBox.Colors.XPThemeCheckBoxColors and copies again when
 * system colors change.
 */
using System.Drawing;
using static quavono.TackleBox;

namespace quavono {
	public class CheckBoxColors : ControlColors {
		/// <summary>
		/// Each field holds one part's per-state colors and show flags; the MixedColorState fields
		/// also carry the Mixed color and ShowMixed flag that the Mixed properties below read and
		/// write.
		/// </summary>
		MixedColorState _Fill;
		MixedColorState _Border;
		/// <summary>
		/// Text and Focus use DownColorState, so no Mixed color or ShowMixed flag is exposed for
		/// them.
		/// </summary>
		DownColorState _Text;
		DownColorState _Focus;
		MixedColorState _CheckBox;
		MixedColorState _CheckBoxFill;
		MixedColorState _Checkmark;
		MixedColorState _CheckedText;

		/// <summary>
		/// All eight state objects are created before any flag is set, because the flag assignments
		/// below dereference them. Flags are written straight into the fields, so no TriggerChanged
		/// runs during construction.
		/// </summary>
		public CheckBoxColors() {
			_Fill = new MixedColorState();
			_Border = new MixedColorState();
			_Text = new DownColorState();
			_Focus = new DownColorState();

			_CheckedText = new MixedColorState();
			_CheckBox = new MixedColorState();
			_CheckBoxFill  = new MixedColorState();
			_Checkmark = new MixedColorState();

			// Fill shows its normal, disabled and mixed colors by default, but not its hot or down
			// colors.
			_Fill.ShowNormal = true;
			_Fill.ShowDisabled = true;
			_Fill.ShowHot = false;
			_Fill.ShowDown = false;
			_Fill.ShowMixed = true;

			// Border starts with every show flag off; the theme subclasses set border colors but
			// never change these flags.
			_Border.ShowNormal = false;
			_Border.ShowDisabled = false;
			_Border.ShowHot = false;
			_Border.ShowDown = false;
			_Border.ShowMixed = false;

			_Text.ShowNormal = true;
			_Text.ShowDisabled = true;
			_Text.ShowHot = true;
			_Text.ShowDown = false;
			// ShowHotCounter.Value is set to true after each group whose ShowHot is true (Text,
			// Focus, Checkmark and CheckBox), which matches what the ShowHot setters do at
			// runtime.
			ShowHotCounter.Value = true;

			// Focus gets no ShowDisabled here, and this class exposes no Disabled color or flag
			// for Focus.
			_Focus.ShowNormal = true;
			_Focus.ShowHot = true;
			_Focus.ShowDown = false;
			ShowHotCounter.Value = true;

			_CheckedText.ShowNormal = true;
			_CheckedText.ShowDisabled = true;
			_CheckedText.ShowHot = false;
			_CheckedText.ShowDown = false;
			_CheckedText.ShowMixed = true;

			_Checkmark.ShowNormal = true;
			_Checkmark.ShowDisabled = true;
			_Checkmark.ShowHot = true;
			_Checkmark.ShowDown = false;
			_Checkmark.ShowMixed = true;
			ShowHotCounter.Value = true;

			_CheckBox.ShowNormal = true;
			_CheckBox.ShowDisabled = true;
			_CheckBox.ShowHot = true;
			_CheckBox.ShowDown = false;
			_CheckBox.ShowMixed = true;
			ShowHotCounter.Value = true;

			// CheckBoxFill is the only part whose ShowDown starts true; its ShowHot starts false.
			_CheckBoxFill.ShowNormal = true;
			_CheckBoxFill.ShowDisabled = true;
			_CheckBoxFill.ShowHot = false;
			_CheckBoxFill.ShowDown = true;
			_CheckBoxFill.ShowMixed = true;
		}

		/// <summary>
		/// Copies all eight states from another CheckBoxColors through each state's Copy. The
		/// argument is cast directly, so any other ControlColors subclass throws
		/// InvalidCastException. A state field added later must also be listed here, or copies will
		/// keep its old values. This method writes neither TriggerChanged nor ShowHotCounter
		/// itself.
		/// </summary>
		protected override void InternalCopy(ControlColors aControlColors) {
			CheckBoxColors c = (CheckBoxColors) aControlColors;
			_Fill.Copy(c._Fill);
			_Border.Copy(c._Border);
			_Text.Copy(c._Text);
			_Focus.Copy(c._Focus);
			_Checkmark.Copy(c._Checkmark);
			_CheckBox.Copy(c._CheckBox);
			_CheckBoxFill.Copy(c._CheckBoxFill);
			_CheckedText.Copy(c._CheckedText);
		}

    /// <summary>
    /// Color properties read straight from the state object. Their setters store the value and then
    /// call TriggerChanged, so each assignment raises one change notification, even when the value
    /// is the same as before.
    /// </summary>
    public Color Fill {
      get { return _Fill.Normal; }
      set {
				_Fill.Normal = value;
				TriggerChanged();
			}
		}
    public Color HotFill {
      get { return _Fill.Hot; }
      set {
				_Fill.Hot = value;
				TriggerChanged();
			}
		}
    public Color DisabledFill {
      get { return _Fill.Disabled; }
      set {
				_Fill.Disabled = value;
				TriggerChanged();
			}
		}
    public Color DownFill {
      get { return _Fill.Down; }
      set {
				_Fill.Down = value;
				TriggerChanged();
			}
		}
    public Color MixedFill {
      get { return _Fill.Mixed; }
      set {
				_Fill.Mixed = value;
				TriggerChanged();
			}
		}
    /// <summary>
    /// ShowFill reads and writes the normal-state flag, ShowNormal; the prefixed Show properties
    /// map to the matching per-state flags.
    /// </summary>
    public bool ShowFill {
      get {	return _Fill.ShowNormal; }
      set {
				_Fill.ShowNormal = value;
				TriggerChanged();
			}
		}
    /// <summary>
    /// Besides storing the flag, this setter passes the same value to ShowHotCounter.Value before
    /// TriggerChanged. Setting it to false therefore writes false there as well, not only true.
    /// </summary>
    public bool ShowHotFill {
      get {	return _Fill.ShowHot; }
      set {
				_Fill.ShowHot = value; 
				ShowHotCounter.Value = value;
				TriggerChanged();
			}
		}
    public bool ShowDisabledFill {
      get { return _Fill.ShowDisabled; }
      set {
				_Fill.ShowDisabled = value;
				TriggerChanged();
			}
		}
    public bool ShowDownFill {
      get { return _Fill.ShowDown; }
      set {
				_Fill.ShowDown = value;
				TriggerChanged();
			}
		}
    public bool ShowMixedFill {
      get { return _Fill.ShowMixed; }
      set {
				_Fill.ShowMixed = value;
				TriggerChanged();
			}
		}

    /// <summary>
    /// Border mirrors Fill's five colors, but its show flags all start false. A theme color such as
    /// HotBorder is stored while ShowHotBorder keeps that default.
    /// </summary>
    public Color Border {
      get { return _Border.Normal; }
      set {
				_Border.Normal = value;
				TriggerChanged();
			}
		}
    public Color HotBorder {
      get { return _Border.Hot; }
      set {
				_Border.Hot = value;
				TriggerChanged();
			}
		}
    public Color DisabledBorder {
      get { return _Border.Disabled; }
      set {
				_Border.Disabled = value;
				TriggerChanged();
			}
		}
    public Color DownBorder {
      get { return _Border.Down; }
      set {
				_Border.Down = value;
				TriggerChanged();
			}
		}
    public Color MixedBorder {
      get { return _Border.Mixed; }
      set {
				_Border.Mixed = value;
				TriggerChanged();
			}
		}
    public bool ShowBorder {
      get {	return _Border.ShowNormal; }
      set {
				_Border.ShowNormal = value;
				TriggerChanged();
			}
		}
    /// <summary>
    /// Like the other ShowHot setters, this one also writes its value to ShowHotCounter.Value.
    /// </summary>
    public bool ShowHotBorder {
      get {	return _Border.ShowHot; }
      set {
				_Border.ShowHot = value;
				ShowHotCounter.Value = value;
				TriggerChanged();	
			}
		}
    public bool ShowDisabledBorder {
      get { return _Border.ShowDisabled; }
      set {
				_Border.ShowDisabled = value;
				TriggerChanged();
			}
		}
    public bool ShowDownBorder {
      get { return _Border.ShowDown; }
      set {
				_Border.ShowDown = value;
				TriggerChanged();
			}
		}
    public bool ShowMixedBorder {
      get { return _Border.ShowMixed; }
      set {
				_Border.ShowMixed = value;
				TriggerChanged();
			}
		}

    /// <summary>
    /// Text has normal, hot, disabled and down colors only, because its state is a DownColorState.
    /// </summary>
    public Color Text {
      get { return _Text.Normal; }
      set {
				_Text.Normal = value;
				TriggerChanged();
			}
		}
    public Color HotText {
      get { return _Text.Hot; }
      set {
				_Text.Hot = value;
				TriggerChanged();
			}
		}
    public Color DisabledText {
      get { return _Text.Disabled; }
      set {
				_Text.Disabled = value;
				TriggerChanged();
			}
		}
    public Color DownText {
      get { return _Text.Down; }
      set {
				_Text.Down = value;
				TriggerChanged();
			}
		}
    public bool ShowText {
      get {	return _Text.ShowNormal; }
      set {
				_Text.ShowNormal = value;
				TriggerChanged();
			}
		}
    /// <summary>
    /// This setter writes its value to ShowHotCounter.Value as well as to the flag. Text's ShowHot
    /// starts true, so that assignment is also made in the constructor.
    /// </summary>
    public bool ShowHotText {
      get {	return _Text.ShowHot; }
      set {
				_Text.ShowHot = value; 
				ShowHotCounter.Value = value;
				TriggerChanged();
			}
		}
    public bool ShowDisabledText {
      get {	return _Text.ShowDisabled; }
      set {
				_Text.ShowDisabled = value;
				TriggerChanged();
			}
		}
    public bool ShowDownText {
      get {	return _Text.ShowDown; }
      set {
				_Text.ShowDown = value;
				TriggerChanged();
			}
		}

    /// <summary>
    /// Focus exposes only normal, hot and down colors and flags, which is fewer than the
    /// DownColorState used for Text provides.
    /// </summary>
    public Color Focus {
      get { return _Focus.Normal; }
      set {
				_Focus.Normal = value;
				TriggerChanged();
			}
		}
    public Color HotFocus {
      get { return _Focus.Hot; }
      set {
				_Focus.Hot = value;
				TriggerChanged();
			}
		}
    public Color DownFocus {
      get { return _Focus.Down; }
      set {
				_Focus.Down = value;
				TriggerChanged();
			}
		}
    public bool ShowFocus {
      get { return _Focus.ShowNormal; }
      set {
				_Focus.ShowNormal = value;
				TriggerChanged();
			}
		}
    /// <summary>
    /// This setter keeps ShowHotCounter.Value in step with the flag, like the other ShowHot
    /// setters.
    /// </summary>
    public bool ShowHotFocus {
      get { return _Focus.ShowHot; }
      set {
				_Focus.ShowHot = value; 
				ShowHotCounter.Value = value;
				TriggerChanged();
			}
		}
    public bool ShowDownFocus {
      get {	return _Focus.ShowDown; }
      set {
				_Focus.ShowDown = value;
				TriggerChanged();
			}
		}

    /// <summary>
    /// CheckedText has a full MixedColorState; by default its normal, disabled and mixed colors are
    /// shown, but not hot or down.
    /// </summary>
    public Color CheckedText {
      get { return _CheckedText.Normal; }
      set {
				_CheckedText.Normal = value;
				TriggerChanged();
			}
		}
    public Color HotCheckedText {
      get { return _CheckedText.Hot; }
      set {
				_CheckedText.Hot = value;
				TriggerChanged();
			}
		}
    public Color DisabledCheckedText {
      get { return _CheckedText.Disabled; }
      set {
				_CheckedText.Disabled = value;
				TriggerChanged();
			}
		}
    public Color DownCheckedText {
      get { return _CheckedText.Down; }
      set {
				_CheckedText.Down = value;
				TriggerChanged();
			}
		}
    public Color MixedCheckedText {
      get { return _CheckedText.Mixed; }
      set {
				_CheckedText.Mixed = value;
				TriggerChanged();
			}
		}
    public bool ShowCheckedText {
      get {	return _CheckedText.ShowNormal; }
      set {
				_CheckedText.ShowNormal = value;
				TriggerChanged();
			}
		}
    /// <summary>
    /// Writing this flag also writes ShowHotCounter.Value, although CheckedText's ShowHot starts
    /// false and the constructor makes no counter assignment for it.
    /// </summary>
    public bool ShowHotCheckedText {
      get {	return _CheckedText.ShowHot; }
      set {
				_CheckedText.ShowHot = value; 
				ShowHotCounter.Value = value;
				TriggerChanged();
			}
		}
    public bool ShowDisabledCheckedText {
      get { return _CheckedText.ShowDisabled; }
      set {
				_CheckedText.ShowDisabled = value;
				TriggerChanged();
			}
		}
    public bool ShowDownCheckedText {
      get { return _CheckedText.ShowDown; }
      set {
				_CheckedText.ShowDown = value;
				TriggerChanged();
			}
		}
    public bool ShowMixedCheckedText {
      get { return _CheckedText.ShowMixed; }
      set {
				_CheckedText.ShowMixed = value;
				TriggerChanged();
			}
		}

    /// <summary>
    /// Checkmark colors start with every show flag on except down.
    /// </summary>
    public Color Checkmark {
      get { return _Checkmark.Normal; }
      set {
				_Checkmark.Normal = value;
				TriggerChanged();
			}
		}
    public Color HotCheckmark {
      get { return _Checkmark.Hot; }
      set {
				_Checkmark.Hot = value;
				TriggerChanged();
			}
		}
    public Color DisabledCheckmark {
      get { return _Checkmark.Disabled; }
      set {
				_Checkmark.Disabled = value;
				TriggerChanged();
			}
		}
    public Color DownCheckmark {
      get { return _Checkmark.Down; }
      set {
				_Checkmark.Down = value;
				TriggerChanged();
			}
		}
    public Color MixedCheckmark {
      get { return _Checkmark.Mixed; }
      set {
				_Checkmark.Mixed = value;
				TriggerChanged();
			}
		}
    public bool ShowCheckmark {
      get {	return _Checkmark.ShowNormal; }
      set {
				_Checkmark.ShowNormal = value;
				TriggerChanged();
			}
		}
    /// <summary>
    /// Checkmark's hot flag starts true, so the constructor also sets the counter for it. This
    /// setter repeats the same pairing at runtime.
    /// </summary>
    public bool ShowHotCheckmark {
      get {	return _Checkmark.ShowHot; }
      set {
				_Checkmark.ShowHot = value; 
				ShowHotCounter.Value = value;
				TriggerChanged();
			}
		}
    public bool ShowDisabledCheckmark {
      get { return _Checkmark.ShowDisabled; }
      set {
				_Checkmark.ShowDisabled = value;
				TriggerChanged();
			}
		}
    public bool ShowDownCheckmark {
      get { return _Checkmark.ShowDown; }
      set {
				_Checkmark.ShowDown = value;
				TriggerChanged();
			}
		}
    public bool ShowMixedCheckmark {
      get { return _Checkmark.ShowMixed; }
      set {
				_Checkmark.ShowMixed = value;
				TriggerChanged();
			}
		}

    /// <summary>
    /// CheckBox has the same default flags as Checkmark: everything shown except the down state.
    /// </summary>
    public Color CheckBox {
      get { return _CheckBox.Normal; }
      set {
				_CheckBox.Normal = value;
				TriggerChanged();
			}
		}
    public Color HotCheckBox {
      get { return _CheckBox.Hot; }
      set {
				_CheckBox.Hot = value;
				TriggerChanged();
			}
		}
    public Color DisabledCheckBox {
      get { return _CheckBox.Disabled; }
      set {
				_CheckBox.Disabled = value;
				TriggerChanged();
			}
		}
    public Color DownCheckBox {
      get { return _CheckBox.Down; }
      set {
				_CheckBox.Down = value;
				TriggerChanged();
			}
		}
    public Color MixedCheckBox {
      get { return _CheckBox.Mixed; }
      set {
				_CheckBox.Mixed = value;
				TriggerChanged();
			}
		}
    public bool ShowCheckBox {
      get {	return _CheckBox.ShowNormal; }
      set {
				_CheckBox.ShowNormal = value;
				TriggerChanged();
			}
		}
    /// <summary>
    /// The same flag-plus-counter write as the other ShowHot setters, followed by TriggerChanged.
    /// </summary>
    public bool ShowHotCheckBox {
      get {	return _CheckBox.ShowHot; }
      set {
				_CheckBox.ShowHot = value; 
				ShowHotCounter.Value = value;
				TriggerChanged();
			}
		}
    public bool ShowDisabledCheckBox {
      get { return _CheckBox.ShowDisabled; }
      set {
				_CheckBox.ShowDisabled = value;
				TriggerChanged();
			}
		}
    public bool ShowDownCheckBox {
      get { return _CheckBox.ShowDown; }
      set {
				_CheckBox.ShowDown = value;
				TriggerChanged();
			}
		}
    public bool ShowMixedCheckBox {
      get { return _CheckBox.ShowMixed; }
      set {
				_CheckBox.ShowMixed = value;
				TriggerChanged();
			}
		}

    /// <summary>
    /// CheckBoxFill differs from the other parts because its down color is shown by default and its
    /// hot color is not.
    /// </summary>
    public Color CheckBoxFill {
      get { return _CheckBoxFill.Normal; }
      set {
				_CheckBoxFill.Normal = value;
				TriggerChanged();
			}
		}
    public Color HotCheckBoxFill {
      get { return _CheckBoxFill.Hot; }
      set {
				_CheckBoxFill.Hot = value;
				TriggerChanged();
			}
		}
    public Color DisabledCheckBoxFill {
      get { return _CheckBoxFill.Disabled; }
      set {
				_CheckBoxFill.Disabled = value;
				TriggerChanged();
			}
		}
    public Color DownCheckBoxFill {
      get { return _CheckBoxFill.Down; }
      set {
				_CheckBoxFill.Down = value;
				TriggerChanged();
			}
		}
    public Color MixedCheckBoxFill {
      get { return _CheckBoxFill.Mixed; }
      set {
				_CheckBoxFill.Mixed = value;
				TriggerChanged();
			}
		}
    public bool ShowCheckBoxFill {
      get {	return _CheckBoxFill.ShowNormal; }
      set {
				_CheckBoxFill.ShowNormal = value;
				TriggerChanged();
			}
		}
    /// <summary>
    /// This setter also assigns ShowHotCounter.Value, even though CheckBoxFill's hot flag starts
    /// false.
    /// </summary>
    public bool ShowHotCheckBoxFill {
      get {	return _CheckBoxFill.ShowHot; }
      set {
				_CheckBoxFill.ShowHot = value; 
				ShowHotCounter.Value = value;
				TriggerChanged();
			}
		}
    public bool ShowDisabledCheckBoxFill {
      get { return _CheckBoxFill.ShowDisabled; }
      set {
				_CheckBoxFill.ShowDisabled = value;
				TriggerChanged();
			}
		}
    /// <summary>
    /// This is the one ShowDown flag that starts true, set in the constructor.
    /// </summary>
    public bool ShowDownCheckBoxFill {
      get { return _CheckBoxFill.ShowDown; }
      set {
				_CheckBoxFill.ShowDown = value;
				TriggerChanged();
			}
		}
    public bool ShowMixedCheckBoxFill {
      get { return _CheckBoxFill.ShowMixed; }
      set {
				_CheckBoxFill.ShowMixed = value;
				TriggerChanged();
			}
		}
	}

	/// <summary>
	/// Runs after the base constructor, so the default show flags are already in place. Each
	/// assignment goes through a public setter and calls TriggerChanged once. Show flags, and
	/// therefore ShowHotCounter, are left untouched.
	/// </summary>
	public class BlueXPThemeCheckBoxColors : CheckBoxColors {
		public BlueXPThemeCheckBoxColors() {
			Fill = Color.FromArgb(236, 233, 216);
      DisabledFill = Color.FromArgb(236, 233, 216);
			HotFill = Color.FromArgb(239, 237, 222);
			DownFill = Color.FromArgb(239, 237, 222);
			MixedFill = Color.FromArgb(239, 237, 222);

			Border = Color.FromArgb(197, 194, 184);
      DisabledBorder = Color.FromArgb(197, 194, 184);
			// The hot and down border colors are stored here, but the border's show flags stay
			// false from the base constructor.
			HotBorder = Color.Navy;
			DownBorder = Color.Navy;
			MixedBorder = Color.FromArgb(197, 194, 184);

      Text = Color.FromArgb(172, 168, 153);
      DisabledText = Color.FromArgb(197, 194, 184);
			HotText = Color.Navy;
			DownText = Color.Navy;

			CheckedText = Color.Navy;
      DisabledCheckedText = Color.FromArgb(197, 194, 184);
			HotCheckedText = Color.Navy;
			DownCheckedText = Color.Navy;
			MixedCheckedText = Color.Navy;

			Checkmark = Color.Navy;
      DisabledCheckmark = Color.FromArgb(197, 194, 184);
			HotCheckmark = Color.Navy;
			DownCheckmark = Color.Navy;
			MixedCheckmark = Color.FromArgb(197, 194, 184);

      CheckBox = Color.FromArgb(172, 168, 153);
      DisabledCheckBox = Color.FromArgb(197, 194, 184);
			HotCheckBox = Color.Navy;
			DownCheckBox = Color.Navy;
      MixedCheckBox = Color.FromArgb(197, 194, 184);

      CheckBoxFill = Color.White;
      DisabledCheckBoxFill = Color.FromArgb(236, 233, 216);
      HotCheckBoxFill = Color.White;
      DownCheckBoxFill = Color.FromArgb(236, 233, 216);
      MixedCheckBoxFill = Color.FromArgb(236, 233, 216);

      Focus = Color.Black;
      HotFocus = Color.Black;
      DownFocus = Color.Black;
    }
  }

	/// <summary>
	/// Uses the same layout as BlueXPThemeCheckBoxColors: the base colors and disabled values
	/// match, while the hot and down values use Olive or (100, 99, 0) instead of Navy.
	/// </summary>
	public class HomesteadXPThemeCheckBoxColors : CheckBoxColors {
		public HomesteadXPThemeCheckBoxColors() {
			Fill = Color.FromArgb(236, 233, 216);
      DisabledFill = Color.FromArgb(236, 233, 216);
			HotFill = Color.FromArgb(239, 237, 222);
			DownFill = Color.FromArgb(239, 237, 222);
			MixedFill = Color.FromArgb(239, 237, 222);

			Border = Color.FromArgb(197, 194, 184);
      DisabledBorder = Color.FromArgb(197, 194, 184);
			HotBorder = Color.Olive;
			DownBorder = Color.Olive;
			MixedBorder = Color.FromArgb(197, 194, 184);

      Text = Color.FromArgb(172, 168, 153);
      DisabledText = Color.FromArgb(197, 194, 184);
			// The (100, 99, 0) value is reused for the hot text, the down text, every CheckedText
			// color and most Checkmark colors in this theme.
			HotText = Color.FromArgb(100, 99, 0);
			DownText = Color.FromArgb(100, 99, 0);

			CheckedText = Color.FromArgb(100, 99, 0);
      DisabledCheckedText = Color.FromArgb(197, 194, 184);
			HotCheckedText = Color.FromArgb(100, 99, 0);
			DownCheckedText = Color.FromArgb(100, 99, 0);
			MixedCheckedText = Color.FromArgb(100, 99, 0);

			Checkmark = Color.FromArgb(100, 99, 0);
      DisabledCheckmark = Color.FromArgb(197, 194, 184);
			HotCheckmark = Color.FromArgb(100, 99, 0);
			DownCheckmark = Color.FromArgb(100, 99, 0);
			MixedCheckmark = Color.FromArgb(197, 194, 184);

      CheckBox = Color.FromArgb(172, 168, 153);
      DisabledCheckBox = Color.FromArgb(197, 194, 184);
			HotCheckBox = Color.Olive;
			DownCheckBox = Color.Olive;
			MixedCheckBox = Color.FromArgb(197, 194, 184);

      CheckBoxFill = Color.White;
      DisabledCheckBoxFill = Color.FromArgb(236, 233, 216);
      HotCheckBoxFill = Color.White;
      DownCheckBoxFill = Color.FromArgb(236, 233, 216);
      MixedCheckBoxFill = Color.FromArgb(236, 233, 216);

			Focus = Color.Black;
			HotFocus = Color.Black;
			DownFocus = Color.Black;
		}
	}

	/// <summary>
	/// Fill is (229, 228, 232) in every state here, so hover, press and mixed states leave the
	/// background unchanged.
	/// </summary>
	public class MetallicXPThemeCheckBoxColors : CheckBoxColors {
		public MetallicXPThemeCheckBoxColors() {
			Fill = Color.FromArgb(229, 228, 232);
      DisabledFill = Color.FromArgb(229, 228, 232);
			HotFill = Color.FromArgb(229, 228, 232);
			DownFill = Color.FromArgb(229, 228, 232);
			MixedFill = Color.FromArgb(229, 228, 232);

			Border = Color.FromArgb(197, 194, 184);
      DisabledBorder = Color.FromArgb(197, 194, 184);
			HotBorder = Color.Black;
			DownBorder = Color.Black;
			MixedBorder = Color.FromArgb(197, 194, 184);

      // Text is (128, 128, 128), and the hot, down and checked colors in this theme are Black.
      Text = Color.FromArgb(128, 128, 128);
      DisabledText = Color.FromArgb(197, 194, 184);
			HotText = Color.Black;
			DownText = Color.Black;

			CheckedText = Color.Black;
      DisabledCheckedText = Color.FromArgb(197, 194, 184);
			HotCheckedText = Color.Black;
			DownCheckedText = Color.Black;
			MixedCheckedText = Color.Black;

			Checkmark = Color.Black;
      DisabledCheckmark = Color.FromArgb(197, 194, 184);
			HotCheckmark = Color.Black;
			DownCheckmark = Color.Black;
			MixedCheckmark = Color.FromArgb(197, 194, 184);

      CheckBox = Color.FromArgb(169, 171, 181);
      DisabledCheckBox = Color.FromArgb(197, 194, 184);
			HotCheckBox = Color.Black;
			DownCheckBox = Color.Black;
      MixedCheckBox = Color.FromArgb(197, 194, 184);

      CheckBoxFill = Color.White;
      DisabledCheckBoxFill = Color.FromArgb(229, 228, 232);
      HotCheckBoxFill = Color.White;
      // This is the only one of the three fixed themes whose down and mixed CheckBoxFill colors
      // differ from each other and from its disabled one.
      DownCheckBoxFill = Color.FromArgb(234, 235, 237);
      MixedCheckBoxFill = Color.FromArgb(251, 250, 251);

			Focus = Color.Black;
			HotFocus = Color.Black;
			DownFocus = Color.Black;
		}
	}

	/// <summary>
	/// Sets no colors of its own. It takes every state over from the shared
	/// TackleBox.Colors.XPThemeCheckBoxColors through the inherited Copy, after the base
	/// constructor has set the default flags.
	/// </summary>
	public class XPThemeCheckBoxColors : CheckBoxColors {
		public XPThemeCheckBoxColors() {
			Copy(TackleBox.Colors.XPThemeCheckBoxColors);
		}

		/// <summary>
		/// Copies again from the same shared instance, so this object picks up whatever that
		/// instance holds at the time the change notification arrives.
		/// </summary>
		public override void SystemColorsChanged() {
			Copy(TackleBox.Colors.XPThemeCheckBoxColors);
		}
	}
}
