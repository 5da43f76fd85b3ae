/*
 * Holds the color settings of a drop-down list, pushes them onto the list's label, drop-down
 * button, popup, list box and scroll box, and paints the list's own face. DropDownListColors
 * stores fill, border and text colors per state, plus focus and displayed-border colors. The theme
 * subclasses preset those values and swap in matching colors for the sub-controls, while the XP
 * variant copies a shared instance instead. DropDownListPainter must be driven in the order
 * Prepare, Paint, Cleanup. Prepare caches the control, its colors, brush and pen factories, and
 * three rectangles taken from the label's bounds; Paint draws fill, border and focus from them;
 * Cleanup drops the references. The brush and pen classes hand out a new GDI+ object on every
 * read, and the painter disposes each one right after drawing.
 */
using System.Drawing;

namespace quavono {
    /// <summary>
    /// Keeps drop-down list colors as five state groups. Every property setter stores its value and
    /// then calls TriggerChanged. The six hot and hot-selected show setters for fill, border and
    /// text also write the same value to ShowHotCounter.Value.
    /// </summary>
    public class DropDownListColors : ControlColors {

        // declarations

        private HotSelectedColorState _Fill;
        /// <summary>
        /// Border colors. Besides the per-state outline, the hot value drives the lens line, the
        /// popup accent and the painter's border while the list is displayed.
        /// </summary>
        private HotSelectedColorState _Border;
        /// <summary>
        /// Text colors. AfterApply passes these only to the list rows, and the painter in this
        /// class draws no text.
        /// </summary>
        private HotSelectedColorState _Text;
        /// <summary>
        /// Only the normal slot and its show flag are ever read: they feed the row focus color and
        /// the painter's dotted focus rectangle.
        /// </summary>
        private ColorState _Focus;
        /// <summary>
        /// Only the normal slot and its show flag are read; AfterApply hands them to the popup
        /// border.
        /// </summary>
        private ColorState _DisplayedBorder;

        /// <summary>
        /// Creates every state object, which the properties, InternalCopy and AfterApply then
        /// dereference without null checks. It turns on all six show flags for fills and texts, but
        /// only normal, disabled and hot for borders. The focus and displayed-border show flags are
        /// left as ColorState creates them.
        /// </summary>
        public DropDownListColors() {

            _Fill = new HotSelectedColorState();
            _Border = new HotSelectedColorState();
            _Text = new HotSelectedColorState();
            _Focus = new ColorState();
            _DisplayedBorder = new ColorState();

            // fills

            _Fill.ShowNormal = true;
            _Fill.ShowDisabled = true;
            _Fill.ShowHot = true;
            _Fill.ShowSelected = true;
            _Fill.ShowDisabledSelected = true;
            _Fill.ShowHotSelected = true;

            // Matches the hot flags just turned on, giving the same value the ShowHot setters
            // would write; the same assignment follows each group below.
            ShowHotCounter.Value = true;

            // borders

            _Border.ShowNormal = true;
            _Border.ShowDisabled = true;
            _Border.ShowHot = true;
            // Selected borders start hidden. So a hovered, selected list with
            // ShowHotSelectedBorder false fails that PaintBorder test and falls through to the
            // plain hot test, drawing HotBorder instead.
            _Border.ShowSelected = false;
            _Border.ShowDisabledSelected = false;
            _Border.ShowHotSelected = false;

            ShowHotCounter.Value = true;

            // texts

            _Text.ShowNormal = true;
            _Text.ShowDisabled = true;
            _Text.ShowHot = true;
            _Text.ShowSelected = true;
            _Text.ShowDisabledSelected = true;
            _Text.ShowHotSelected = true;

            ShowHotCounter.Value = true;

        }

        /// <summary>
        /// The cast means passing any other ControlColors type throws InvalidCastException. Each
        /// group is copied into this object's existing state instance by calling Copy, rather than
        /// reassigning the field to the source's object.
        /// </summary>
        protected override void InternalCopy(ControlColors aControlColors) {
            DropDownListColors c = (DropDownListColors) aControlColors;
            _Fill.Copy(c._Fill);
            _Border.Copy(c._Border);
            _Text.Copy(c._Text);
            _Focus.Copy(c._Focus);
            _DisplayedBorder.Copy(c._DisplayedBorder);
        }

        /// <summary>
        /// Casts to DropDownList, so it works only with that control type. Disabled-selected fill
        /// and text, and hot-selected fill, text and border, are not handed to any part here. The
        /// painter reads the fill and border variants of those directly from this object.
        /// </summary>
        public override void AfterApply(Control aControl) {

            // get drop down list

            DropDownList c = (DropDownList) aControl;

            // set lines

            c.Controller.DropDownLens.DisplayedLineColor = _Border.Hot;
            c.Controller.DropDownLens.ShowDisplayedLine = _Border.ShowHot;

            // set drop down button

            DropDownButton dropDownButton = c.Controller.DropDownButton;

            // The button gets five border states with their show flags, one for one; hot-selected
            // is the only border state it does not receive.
            dropDownButton.Colors.Border = _Border.Normal;
            dropDownButton.Colors.HotBorder = _Border.Hot;
            dropDownButton.Colors.DisabledBorder = _Border.Disabled;
            dropDownButton.Colors.DisabledSelectedBorder = _Border.DisabledSelected;
            dropDownButton.Colors.SelectedBorder = _Border.Selected;

            dropDownButton.Colors.ShowBorder = _Border.ShowNormal;
            dropDownButton.Colors.ShowHotBorder = _Border.ShowHot;
            dropDownButton.Colors.ShowDisabledBorder = _Border.ShowDisabled;
            dropDownButton.Colors.ShowDisabledSelectedBorder = _Border.ShowDisabledSelected;
            dropDownButton.Colors.ShowSelectedBorder = _Border.ShowSelected;

            // set popup
            c.Controller.Popup.Colors.Border = _DisplayedBorder.Normal;
            c.Controller.Popup.Colors.ShowBorder = _DisplayedBorder.ShowNormal;
            c.Controller.Popup.Colors.ControlAccent = _Border.Hot;
            c.Controller.Popup.Colors.ShowControlAccent = true;

            // hide label control

            c.Controller.Label.Colors.ShowFill = false;
            c.Controller.Label.Colors.ShowHotFill = false;
            c.Controller.Label.Colors.ShowDisabledFill = false;
            c.Controller.Label.Colors.ShowBorder = false;
            c.Controller.Label.Colors.ShowHotBorder = false;
            c.Controller.Label.Colors.ShowDisabledBorder = false;

            // set scrollbox

            ScrollBox scrollBox = c.Controller.ListBox.ScrollBox;

            // Only the normal fill reaches the scroll box, and both of its border flags are forced
            // off.
            scrollBox.Colors.Fill = _Fill.Normal;
            scrollBox.Colors.ShowBorder = false;
            scrollBox.Colors.ShowDisabledBorder = false;

            // set listbox

            ListBoxColonnade colonnade = c.Controller.ListBox.Controller;

            // Rows map state for state: normal, hot, disabled and selected fill and text, each
            // paired with its show flag.
            colonnade.RowColors.Fill = _Fill.Normal;
            colonnade.RowColors.HotFill = _Fill.Hot;
            colonnade.RowColors.DisabledFill = _Fill.Disabled;
            colonnade.RowColors.SelectedFill = _Fill.Selected;

            colonnade.RowColors.ShowFill = _Fill.ShowNormal;
            colonnade.RowColors.ShowHotFill = _Fill.ShowHot;
            colonnade.RowColors.ShowDisabledFill = _Fill.ShowDisabled;
            colonnade.RowColors.ShowSelectedFill = _Fill.ShowSelected;

            colonnade.RowColors.Text = _Text.Normal;
            colonnade.RowColors.HotText = _Text.Hot;
            colonnade.RowColors.DisabledText = _Text.Disabled;
            colonnade.RowColors.SelectedText = _Text.Selected;

            colonnade.RowColors.ShowText = _Text.ShowNormal;
            colonnade.RowColors.ShowHotText = _Text.ShowHot;
            colonnade.RowColors.ShowDisabledText = _Text.ShowDisabled;
            colonnade.RowColors.ShowSelectedText = _Text.ShowSelected;

            // Rows receive only a hot and a selected border from this object, not a normal or
            // disabled one.
            colonnade.RowColors.HotBorder = _Border.Hot;
            colonnade.RowColors.SelectedBorder = _Border.Selected;

            colonnade.RowColors.ShowHotBorder = _Border.ShowHot;
            colonnade.RowColors.ShowSelectedBorder = _Border.ShowSelected;

            // The row focus uses the same focus group that PaintFocus draws as the dotted
            // rectangle.
            colonnade.RowColors.Focus = _Focus.Normal;
            colonnade.RowColors.ShowFocus = _Focus.ShowNormal;

        }



        // fills

        public Color Fill {
            get {
                return _Fill.Normal;
            }
            set {
                _Fill.Normal = value;
                TriggerChanged();
            }
        }

        public Color HotFill {
            get {
                return _Fill.Hot;
            }
            set {
                _Fill.Hot = value;
                TriggerChanged();
            }
        }

        public Color DisabledFill {
            get {
                return _Fill.Disabled;
            }
            set {
                _Fill.Disabled = value;
                TriggerChanged();
            }
        }

        public Color SelectedFill {
            get {
                return _Fill.Selected;
            }
            set {
                _Fill.Selected = value;
                TriggerChanged();
            }
        }

        public Color DisabledSelectedFill {
            get {
                return _Fill.DisabledSelected;
            }
            set {
                _Fill.DisabledSelected = value;
                TriggerChanged();
            }
        }

        public Color HotSelectedFill {
            get {
                return _Fill.HotSelected;
            }
            set {
                _Fill.HotSelected = value;
                TriggerChanged();
            }
        }

        public bool ShowFill {
            get {
                return _Fill.ShowNormal;
            }
            set {
                _Fill.ShowNormal = value;
                TriggerChanged();
            }
        }

        /// <summary>
        /// ShowHotCounter.Value takes whatever value is passed. Turning this flag off sets it to
        /// false even while another group still shows hot; the last hot or hot-selected show setter
        /// called decides its value.
        /// </summary>
        public bool ShowHotFill {
            get {
                return _Fill.ShowHot;
            }
            set {
                _Fill.ShowHot = value;
                ShowHotCounter.Value = value;
                TriggerChanged();
            }
        }

        public bool ShowDisabledFill {
            get {
                return _Fill.ShowDisabled;
            }
            set {
                _Fill.ShowDisabled = value;
                TriggerChanged();
            }
        }

        public bool ShowSelectedFill {
            get {
                return _Fill.ShowSelected;
            }
            set {
                _Fill.ShowSelected = value;
                TriggerChanged();
            }
        }

        public bool ShowDisabledSelectedFill {
            get {
                return _Fill.ShowDisabledSelected;
            }
            set {
                _Fill.ShowDisabledSelected = value;
                TriggerChanged();
            }
        }

        public bool ShowHotSelectedFill {
            get {
                return _Fill.ShowHotSelected;
            }
            set {
                _Fill.ShowHotSelected = value;
                // Writes ShowHotCounter.Value the same way as ShowHotFill, so the last hot-related
                // show setter called wins.
                ShowHotCounter.Value = value;
                TriggerChanged();
            }
        }



        // borders

        public Color Border {
            get {
                return _Border.Normal;
            }
            set {
                _Border.Normal = value;
                TriggerChanged();
            }
        }

        /// <summary>
        /// Besides the hovered outline, this color is drawn by PaintBorder whenever the list is
        /// displayed, and AfterApply reuses it for the lens line and popup accent.
        /// </summary>
        public Color HotBorder {
            get {
                return _Border.Hot;
            }
            set {
                _Border.Hot = value;
                TriggerChanged();
            }
        }

        public Color DisabledBorder {
            get {
                return _Border.Disabled;
            }
            set {
                _Border.Disabled = value;
                TriggerChanged();
            }
        }

        public Color SelectedBorder {
            get {
                return _Border.Selected;
            }
            set {
                _Border.Selected = value;
                TriggerChanged();
            }
        }

        public Color DisabledSelectedBorder {
            get {
                return _Border.DisabledSelected;
            }
            set {
                _Border.DisabledSelected = value;
                TriggerChanged();
            }
        }

        public Color HotSelectedBorder {
            get {
                return _Border.HotSelected;
            }
            set {
                _Border.HotSelected = value;
                TriggerChanged();
            }
        }

        public bool ShowBorder {
            get {
                return _Border.ShowNormal;
            }
            set {
                _Border.ShowNormal = value;
                TriggerChanged();
            }
        }

        /// <summary>
        /// Through AfterApply this also decides whether the lens line is shown. It has no effect on
        /// PaintBorder's displayed case, which draws HotBorder unconditionally.
        /// </summary>
        public bool ShowHotBorder {
            get {
                return _Border.ShowHot;
            }
            set {
                _Border.ShowHot = value;
                ShowHotCounter.Value = value;
                TriggerChanged();
            }
        }

        public bool ShowDisabledBorder {
            get {
                return _Border.ShowDisabled;
            }
            set {
                _Border.ShowDisabled = value;
                TriggerChanged();
            }
        }

        public bool ShowSelectedBorder {
            get {
                return _Border.ShowSelected;
            }
            set {
                _Border.ShowSelected = value;
                TriggerChanged();
            }
        }

        public bool ShowDisabledSelectedBorder {
            get {
                return _Border.ShowDisabledSelected;
            }
            set {
                _Border.ShowDisabledSelected = value;
                TriggerChanged();
            }
        }

        public bool ShowHotSelectedBorder {
            get {
                return _Border.ShowHotSelected;
            }
            set {
                _Border.ShowHotSelected = value;
                ShowHotCounter.Value = value;
                TriggerChanged();
            }
        }



        // texts

        public Color Text {
            get {
                return _Text.Normal;
            }
            set {
                _Text.Normal = value;
                TriggerChanged();
            }
        }

        public Color HotText {
            get {
                return _Text.Hot;
            }
            set {
                _Text.Hot = value;
                TriggerChanged();
            }
        }

        public Color DisabledText {
            get {
                return _Text.Disabled;
            }
            set {
                _Text.Disabled = value;
                TriggerChanged();
            }
        }

        public Color SelectedText {
            get {
                return _Text.Selected;
            }
            set {
                _Text.Selected = value;
                TriggerChanged();
            }
        }

        public Color DisabledSelectedText {
            get {
                return _Text.DisabledSelected;
            }
            set {
                _Text.DisabledSelected = value;
                TriggerChanged();
            }
        }

        public Color HotSelectedText {
            get {
                return _Text.HotSelected;
            }
            set {
                _Text.HotSelected = value;
                TriggerChanged();
            }
        }

        public bool ShowText {
            get {
                return _Text.ShowNormal;
            }
            set {
                _Text.ShowNormal = value;
                TriggerChanged();
            }
        }

        public bool ShowHotText {
            get {
                return _Text.ShowHot;
            }
            set {
                _Text.ShowHot = value;
                ShowHotCounter.Value = value;
                TriggerChanged();
            }
        }

        public bool ShowDisabledText {
            get {
                return _Text.ShowDisabled;
            }
            set {
                _Text.ShowDisabled = value;
                TriggerChanged();
            }
        }

        public bool ShowSelectedText {
            get {
                return _Text.ShowSelected;
            }
            set {
                _Text.ShowSelected = value;
                TriggerChanged();
            }
        }

        public bool ShowDisabledSelectedText {
            get {
                return _Text.ShowDisabledSelected;
            }
            set {
                _Text.ShowDisabledSelected = value;
                TriggerChanged();
            }
        }

        public bool ShowHotSelectedText {
            get {
                return _Text.ShowHotSelected;
            }
            set {
                _Text.ShowHotSelected = value;
                ShowHotCounter.Value = value;
                TriggerChanged();
            }
        }



        // focus

        public Color Focus {
            get {
                return _Focus.Normal;
            }
            set {
                _Focus.Normal = value;
                TriggerChanged();
            }
        }

        public bool ShowFocus {
            get {
                return _Focus.ShowNormal;
            }
            set {
                _Focus.ShowNormal = value;
                TriggerChanged();
            }
        }



        // displayed border

        public Color DisplayedBorder {
            get {
                return _DisplayedBorder.Normal;
            }
            set {
                _DisplayedBorder.Normal = value;
                TriggerChanged();
            }
        }

        public bool ShowDisplayedBorder {
            get {
                return _DisplayedBorder.ShowNormal;
            }
            set {
                _DisplayedBorder.ShowNormal = value;
                TriggerChanged();
            }
        }


    }

    /// <summary>
    /// Presets colors through the public setters, so each assignment calls TriggerChanged during
    /// construction. The show flags keep the base constructor's defaults. Apply replaces the colors
    /// of the label, list box, drop-down button and popup with new instances of the matching theme
    /// classes.
    /// </summary>
    public class BlueXPThemeDropDownListColors : DropDownListColors {

        public BlueXPThemeDropDownListColors() {

            // fills
            Fill = Color.White;
            HotFill = Color.FromArgb(230, 238, 252);
            DisabledFill = Color.White;
            // SelectedFill and HotSelectedFill share one value, so hovering a selected list leaves
            // its fill unchanged.
            SelectedFill = Color.FromArgb(49, 106, 197);
            DisabledSelectedFill = Color.FromArgb(197, 194, 184);
            HotSelectedFill = Color.FromArgb(49, 106, 197);

            // borders
            Border = Color.White;
            // The normal, disabled, selected and disabled-selected borders equal Fill, so only the
            // hot outlines stand apart from the face.
            DisabledBorder = Color.White;
            HotBorder = Color.FromArgb(49, 106, 197);
            SelectedBorder = Color.White;
            DisabledSelectedBorder = Color.White;
            HotSelectedBorder = Color.FromArgb(49, 106, 197);

            // texts
            Text = Color.Black;
            HotText = Color.Black;
            DisabledText = Color.FromArgb(197, 194, 184);
            SelectedText = Color.White;
            DisabledSelectedText = Color.White;
            HotSelectedText = Color.White;

            // focus
            Focus = Color.FromArgb(206, 149, 58);

            // displayed border
            DisplayedBorder = Color.FromArgb(138, 134, 122);

        }

        /// <summary>
        /// Builds new color objects on every call, so each themed list gets its own instances for
        /// these four parts.
        /// </summary>
        public override void Apply(Control aControl) {
            DropDownList dropDownList = (DropDownList) aControl;
            dropDownList.Controller.Label.Colors = new BlueXPThemeLabelColors();
            dropDownList.Controller.ListBox.Colors = new BlueXPThemeListBoxColors();
            dropDownList.Controller.DropDownButton.Colors = new BlueXPThemeDropDownButtonColors();
            dropDownList.Controller.Popup.Colors = new BlueXPThemeDropDownPopupColors();
        }

    }

    /// <summary>
    /// Follows the same pattern as the blue theme with other values. Each setter writes a separate
    /// slot, so the order of assignments within a group does not matter.
    /// </summary>
    public class HomesteadXPThemeDropDownListColors : DropDownListColors {

        public HomesteadXPThemeDropDownListColors() {

            // fills
            Fill = Color.FromArgb(252, 252, 249);
            HotFill = Color.FromArgb(228, 231, 217);
            DisabledFill = Color.FromArgb(252, 252, 249);
            SelectedFill = Color.FromArgb(147, 160, 112);
            DisabledSelectedFill = Color.FromArgb(197, 194, 184);
            HotSelectedFill = Color.FromArgb(147, 160, 112);

            // borders
            Border = Color.FromArgb(252, 252, 249);
            DisabledBorder = Color.FromArgb(252, 252, 249);
            HotBorder = Color.FromArgb(147, 160, 112);
            SelectedBorder = Color.FromArgb(252, 252, 249);
            DisabledSelectedBorder = Color.FromArgb(252, 252, 249);
            HotSelectedBorder = Color.FromArgb(147, 160, 112);

            // texts
            Text = Color.Black;
            HotText = Color.Black;
            DisabledText = Color.FromArgb(149, 149, 151);
            // Set before SelectedText here, unlike the other themes; since each setter writes its
            // own slot, the result is the same.
            DisabledSelectedText = Color.FromArgb(252, 252, 249);
            SelectedText = Color.White;
            HotSelectedText = Color.White;

            // focus
            Focus = Color.FromArgb(108, 95, 143);

            // displayed border
            DisplayedBorder = Color.FromArgb(166, 173, 127);

        }

        public override void Apply(Control aControl) {
            DropDownList dropDownList = (DropDownList) aControl;
            dropDownList.Controller.Label.Colors = new HomesteadXPThemeLabelColors();
            dropDownList.Controller.ListBox.Colors = new HomesteadXPThemeListBoxColors();
            dropDownList.Controller.DropDownButton.Colors = new HomesteadXPThemeDropDownButtonColors();
            dropDownList.Controller.Popup.Colors = new HomesteadXPThemeDropDownPopupColors();
        }

    }

    /// <summary>
    /// Same pattern as the other themes; here the selected and hot-selected text stay black, while
    /// only the disabled-selected text differs.
    /// </summary>
    public class MetallicXPThemeDropDownListColors : DropDownListColors {

        public MetallicXPThemeDropDownListColors() {

            // fills
            Fill = Color.White;
            HotFill = Color.FromArgb(229, 228, 232);
            DisabledFill = Color.White;
            SelectedFill = Color.FromArgb(178, 180, 191);
            DisabledSelectedFill = Color.FromArgb(194, 197, 212);
            HotSelectedFill = Color.FromArgb(178, 180, 191);

            // borders
            Border = Color.White;
            DisabledBorder = Color.White;
            HotBorder = Color.FromArgb(169, 171, 181);
            SelectedBorder = Color.White;
            DisabledSelectedBorder = Color.White;
            HotSelectedBorder = Color.FromArgb(169, 171, 181);

            // texts
            Text = Color.Black;
            HotText = Color.Black;
            DisabledText = Color.FromArgb(149, 149, 151);
            SelectedText = Color.Black;
            DisabledSelectedText = Color.White;
            HotSelectedText = Color.Black;

            // focus
            Focus = Color.FromArgb(178, 180, 191);

            // displayed border
            DisplayedBorder = Color.FromArgb(197, 194, 184);

        }

        public override void Apply(Control aControl) {
            DropDownList dropDownList = (DropDownList) aControl;
            dropDownList.Controller.Label.Colors = new MetallicXPThemeLabelColors();
            dropDownList.Controller.ListBox.Colors = new MetallicXPThemeListBoxColors();
            dropDownList.Controller.DropDownButton.Colors = new MetallicXPThemeDropDownButtonColors();
            dropDownList.Controller.Popup.Colors = new MetallicXPThemeDropDownPopupColors();
        }

    }

    /// <summary>
    /// Takes its values from TackleBox.Colors.XPThemeDropDownListColors through Copy instead of
    /// literal colors, both at construction and on SystemColorsChanged.
    /// </summary>
    public class XPThemeDropDownListColors : DropDownListColors {

        // constructors

        public XPThemeDropDownListColors() {
            Copy(TackleBox.Colors.XPThemeDropDownListColors);
        }

        // methods

        public override void SystemColorsChanged() {
            Copy(TackleBox.Colors.XPThemeDropDownListColors);
        }

        /// <summary>
        /// The label, button and popup are given the TackleBox.Colors objects themselves, while the
        /// list box gets a new XPThemeListBoxColors on each call.
        /// </summary>
        public override void Apply(Control aControl) {
            DropDownList dropDownList = (DropDownList) aControl;
            dropDownList.Controller.Label.Colors = TackleBox.Colors.XPThemeLabelColors;
            dropDownList.Controller.ListBox.Colors = new XPThemeListBoxColors();
            dropDownList.Controller.DropDownButton.Colors = TackleBox.Colors.XPThemeDropDownButtonColors;
            dropDownList.Controller.Popup.Colors = TackleBox.Colors.XPThemeDropDownPopupColors;
        }

    }

    /// <summary>
    /// Makes a new SolidBrush on every read, using the colors current at that moment; the caller
    /// owns it and must dispose it. Only fill and text brushes exist here; borders come from
    /// DropDownListPens.
    /// </summary>
    public class DropDownListBrushes {

        /// <summary>
        /// Held by reference, so a color changed after construction shows up in the next brush
        /// handed out.
        /// </summary>
        private DropDownListColors _Colors;

        public DropDownListBrushes(DropDownListColors aDropDownListColors) {
            _Colors = aDropDownListColors;
        }

        // fills

        public Brush Fill {
            get {
                return new SolidBrush(_Colors.Fill);
            }
        }

        public Brush HotFill {
            get {
                return new SolidBrush(_Colors.HotFill);
            }
        }

        public Brush DisabledFill {
            get {
                return new SolidBrush(_Colors.DisabledFill);
            }
        }

        public Brush SelectedFill {
            get {
                return new SolidBrush(_Colors.SelectedFill);
            }
        }

        public Brush DisabledSelectedFill {
            get {
                return new SolidBrush(_Colors.DisabledSelectedFill);
            }
        }

        public Brush HotSelectedFill {
            get {
                return new SolidBrush(_Colors.HotSelectedFill);
            }
        }

        // texts
        public Brush Text {
            get {
                return new SolidBrush(_Colors.Text);
            }
        }

        public Brush HotText {
            get {
                return new SolidBrush(_Colors.HotText);
            }
        }

        public Brush DisabledText {
            get {
                return new SolidBrush(_Colors.DisabledText);
            }
        }

        public Brush SelectedText {
            get {
                return new SolidBrush(_Colors.SelectedText);
            }
        }

        public Brush DisabledSelectedText {
            get {
                return new SolidBrush(_Colors.DisabledSelectedText);
            }
        }

        public Brush HotSelectedText {
            get {
                return new SolidBrush(_Colors.HotSelectedText);
            }
        }

    }

    /// <summary>
    /// Paints a drop-down list's fill, border and focus inside its label's bounds. The state
    /// properties read the control cached by Prepare, so they throw NullReferenceException before
    /// Prepare or after Cleanup.
    /// </summary>
    public class DropDownListPainter : Painter {

        // declarations
        private DropDownList _DropDownList;
        private DropDownListColors _Colors;
        private DropDownListBrushes _Brushes;
        private DropDownListPens _Pens;
        /// <summary>
        /// Rectangles are struct copies computed in Prepare and left untouched by Cleanup.
        /// </summary>
        private Rectangle _FillRectangle;
        private Rectangle _BorderRectangle;
        private Rectangle _FocusRectangle;

        // paints

        protected void PaintFill(Graphics aGraphics) {
            // For example, a hovered, selected list with ShowHotSelectedFill false fails here,
            // passes the IsHot test and gets HotFill.
            if (IsHotSelected && _Colors.ShowHotSelectedFill) {
                // When the state color is translucent, the normal fill is laid down first so the
                // state color blends over it; this underlay is skipped when ShowFill is off.
                if (_Colors.ShowFill && IsTranslucent(_Colors.HotSelectedFill)) {
                    using (Brush b = _Brushes.Fill) aGraphics.FillRectangle(b, _FillRectangle);
                }
                using (Brush b = _Brushes.HotSelectedFill) aGraphics.FillRectangle(b, _FillRectangle);
            } else if (IsHot && _Colors.ShowHotFill) {
                if (_Colors.ShowFill && IsTranslucent(_Colors.HotFill)) {
                    using (Brush b = _Brushes.Fill) aGraphics.FillRectangle(b, _FillRectangle);
                }
                using (Brush b = _Brushes.HotFill) aGraphics.FillRectangle(b, _FillRectangle);
            } else if (IsDisabledSelected && _Colors.ShowDisabledSelectedFill) {
                if (_Colors.ShowFill && IsTranslucent(_Colors.DisabledSelectedFill)) {
                    using (Brush b = _Brushes.Fill) aGraphics.FillRectangle(b, _FillRectangle);
                }
                using (Brush b = _Brushes.DisabledSelectedFill) aGraphics.FillRectangle(b, _FillRectangle);
            } else if (IsSelected && _Colors.ShowSelectedFill) {
                if (_Colors.ShowFill && IsTranslucent(_Colors.SelectedFill)) {
                    using (Brush b = _Brushes.Fill) aGraphics.FillRectangle(b, _FillRectangle);
                }
                using (Brush b = _Brushes.SelectedFill) aGraphics.FillRectangle(b, _FillRectangle);
            } else if (IsEnabled && _Colors.ShowFill) {
                using (Brush b = _Brushes.Fill) aGraphics.FillRectangle(b, _FillRectangle);
            } else if (IsDisabled && _Colors.ShowDisabledFill) {
                using (Brush b = _Brushes.DisabledFill) aGraphics.FillRectangle(b, _FillRectangle);
            }
        }

        /// <summary>
        /// While the list is displayed, HotBorder is drawn ahead of every other state and
        /// regardless of ShowHotBorder. Otherwise the priority matches PaintFill, and nothing is
        /// drawn when the matching flag is off and no later test passes.
        /// </summary>
        protected void PaintBorder(Graphics aGraphics) {
            if (IsDisplayed) {
                using (Pen p = _Pens.HotBorder) aGraphics.DrawRectangle(p, _BorderRectangle);
            } else if (IsHotSelected && _Colors.ShowHotSelectedBorder) {
                using (Pen p = _Pens.HotSelectedBorder) aGraphics.DrawRectangle(p, _BorderRectangle);
            } else if (IsHot && _Colors.ShowHotBorder) {
                using (Pen p = _Pens.HotBorder) aGraphics.DrawRectangle(p, _BorderRectangle);
            } else if (IsDisabledSelected && _Colors.ShowDisabledSelectedBorder) {
                using (Pen p = _Pens.DisabledSelectedBorder) aGraphics.DrawRectangle(p, _BorderRectangle);
            } else if (IsSelected && _Colors.ShowSelectedBorder) {
                using (Pen p = _Pens.SelectedBorder) aGraphics.DrawRectangle(p, _BorderRectangle);
            } else if (IsEnabled && _Colors.ShowBorder) {
                using (Pen p = _Pens.Border) aGraphics.DrawRectangle(p, _BorderRectangle);
            }
            else if (IsDisabled && _Colors.ShowDisabledBorder) {
                using (Pen p = _Pens.DisabledBorder) aGraphics.DrawRectangle(p, _BorderRectangle);
            }
        }

        /// <summary>
        /// Draws the black dotted pen first and the focus-colored dotted pen over it. The second
        /// pen's dash offset is one unit further, so the two dot patterns are shifted against each
        /// other along the same outline.
        /// </summary>
        public void PaintFocus(Graphics aGraphics) {
            // IsFocused is false while the list is displayed, so no focus rectangle is drawn with
            // the popup open.
            if (IsFocused && _Colors.ShowFocus) {
                using (Pen p = _Pens.FocusBlack) aGraphics.DrawRectangle(p, _FocusRectangle);
                using (Pen p = _Pens.Focus) aGraphics.DrawRectangle(p, _FocusRectangle);
            }
        }

        /// <summary>
        /// Must run before Paint. It caches the control and its current colors and builds fresh
        /// brush and pen factories over those colors.
        /// </summary>
        public override void Prepare(Graphics aGraphics, Control aControl) {

            _DropDownList = (DropDownList) aControl;
            // The colors object is read once here; if the control's Colors is replaced later, the
            // painter keeps using the old object until the next Prepare.
            _Colors = _DropDownList.Colors;

            // create painter brushes
            _Brushes = new DropDownListBrushes(_Colors);

            // create painter pens
            _Pens = new DropDownListPens(_Colors);

            // create painter rectangles

            // get fill rectangle
            _FillRectangle = _DropDownList.Controller.Label.Bounds.AsZeroBasisRectangle;

            // get border rectangle
            _BorderRectangle = _DropDownList.Controller.Label.Bounds.AsZeroBasisDrawRectangle;

            // get focus rectangle
            _FocusRectangle = _BorderRectangle;
            // Shrinks by two on every side: a rectangle at (0,0) of 100 by 20 becomes one at (2,2)
            // of 96 by 16.
            _FocusRectangle.Inflate(-2, -2);

        }

        /// <summary>
        /// Fill goes first so the border and the focus dots drawn afterwards lie on top of it.
        /// </summary>
        public override void Paint(Graphics aGraphics, Control aControl) {

            // paint fill
            PaintFill(aGraphics);

            // paint border
            PaintBorder(aGraphics);

            // paint focus
            PaintFocus(aGraphics);

        }

        /// <summary>
        /// Releases the painter's references to the control, colors, brushes and pens. The
        /// rectangles keep their last values, but every state property fails until Prepare runs
        /// again.
        /// </summary>
        public override void Cleanup(Graphics aGraphics, Control aControl) {

            // dereference control
            _DropDownList = null;

            // dereference control colors
            _Colors = null;

            // dereference painter brushes
            _Brushes = null;

            // dereference painter pens
            _Pens = null;

        }

        // properties

        public bool IsEnabled {
            // Enabled state comes from ParentEnabled, not from the label or the popup.
            get {
                return _DropDownList.ParentEnabled;
            }
        }

        /// <summary>
        /// The exact complement of IsEnabled, so the last two PaintFill tests differ only in their
        /// show flags.
        /// </summary>
        public bool IsDisabled {
            get {
                return (_DropDownList.ParentEnabled == false);
            }
        }

        /// <summary>
        /// Derived from IsDisabled and IsSelected, so it is false while the list is displayed.
        /// </summary>
        public bool IsDisabledSelected {
            get {
                return (IsDisabled && IsSelected);
            }
        }

        /// <summary>
        /// Requires both hot and selected; since IsSelected is false while displayed, this is false
        /// then too.
        /// </summary>
        public bool IsHotSelected {
            get {
                return (IsHot && IsSelected);
            }
        }

        /// <summary>
        /// Hover is taken from the label, the same part whose bounds give the painted rectangles.
        /// </summary>
        public bool IsHot {
            get {
                return (_DropDownList.Controller.Label.IsHot);
            }
        }

        /// <summary>
        /// A focused list reports false while displayed, which suppresses the focus rectangle
        /// during that time.
        /// </summary>
        public bool IsFocused {
            get {
                return (_DropDownList.Focuser.Focused && !_DropDownList.IsDisplayed);
            }
        }

        /// <summary>
        /// Selection is ignored while the list is displayed, so selected fills and borders never
        /// show then.
        /// </summary>
        public bool IsSelected {
            get {
                return (_DropDownList.Controller.Selected && !_DropDownList.IsDisplayed);
            }
        }

        /// <summary>
        /// Read straight from the controller. PaintBorder tests it first, before any other state.
        /// </summary>
        public bool IsDisplayed {
            get {
                return (_DropDownList.Controller.IsDisplayed);
            }
        }

        /// <summary>
        /// These accessors expose the values cached by Prepare; the reference ones return null
        /// after Cleanup.
        /// </summary>
        public DropDownList DropDownList {
            get {
                return _DropDownList;
            }
        }

        public DropDownListColors Colors {
            get {
                return _Colors;
            }
        }

        public DropDownListBrushes PainterBrushes {
            get {
                return _Brushes;
            }
        }

        public DropDownListPens PainterPens {
            get {
                return _Pens;
            }
        }

        public Rectangle FillRectangle {
            get {
                return _FillRectangle;
            }
        }

        public Rectangle BorderRectangle {
            get {
                return _BorderRectangle;
            }
        }

    }

    /// <summary>
    /// Makes a new default Pen on every read, using the colors current at that moment; the caller
    /// owns and disposes it, as the painter does with using.
    /// </summary>
    public class DropDownListPens {

        private DropDownListColors _Colors;

        public DropDownListPens(DropDownListColors aDropDownListColors) {
            _Colors = aDropDownListColors;
        }

        public Pen Border {
            get {
                return new Pen(_Colors.Border);
            }
        }

        public Pen HotBorder {
            get {
                return new Pen(_Colors.HotBorder);
            }
        }

        public Pen DisabledBorder {
            get {
                return new Pen(_Colors.DisabledBorder);
            }
        }

        public Pen SelectedBorder {
            get {
                return new Pen(_Colors.SelectedBorder);
            }
        }

        public Pen DisabledSelectedBorder {
            get {
                return new Pen(_Colors.DisabledSelectedBorder);
            }
        }

        public Pen HotSelectedBorder {
            get {
                return new Pen(_Colors.HotSelectedBorder);
            }
        }

        /// <summary>
        /// A dotted pen in the focus color, with a dash offset of 2 so its dots sit shifted from
        /// the FocusBlack pen's dots, which use offset 1.
        /// </summary>
        public Pen Focus {
            get {
                Pen pen = new Pen(_Colors.Focus);
                pen.DashOffset = 2;
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                return pen;
            }
        }

        /// <summary>
        /// Always black regardless of the colors object; PaintFocus draws it first, beneath the
        /// focus-colored dots.
        /// </summary>
        public Pen FocusBlack {
            get {
                Pen pen = new Pen(Color.Black);
                pen.DashOffset = 1;
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                return pen;
            }
        }

    }

}
