/*
 * Holds the fill, border, text, focus and displayed-border colors of a text box drop-down, each
 * with a show flag, and pushes them into the drop-down's parts. Each public property reads or
 * writes one slot of six private state objects and then calls TriggerChanged, and the hot show
 * flags also write ShowHotCounter.Value. InternalCopy copies all six state objects from another
 * instance. AfterApply writes the values into the control's text box, drop-down lens, button,
 * popup, scroll box and list rows. Theme subclasses set colors in their constructors and, in
 * Apply, give each of the four parts a theme color object.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
    public class TextBoxDropDownColors : ControlColors
    {
        /// <summary>
        /// Fill, border and text each carry normal, hot, disabled, selected, disabled-selected and
        /// hot-selected colors, and each of those colors has its own show flag.
        /// </summary>
        private HotSelectedColorState _Fill;
        private HotSelectedColorState _Border;
        private HotSelectedColorState _Text;
        /// <summary>
        /// These three use only Normal and ShowNormal: focus, selected focus, and the border used
        /// while the drop-down is displayed.
        /// </summary>
        private ColorState _Focus;
        private ColorState _SelectedFocus;
        private ColorState _DisplayedBorder;

        /// <summary>
        /// Every setter stores into its backing state and then calls TriggerChanged, so a run of
        /// assignments, as in the theme constructors, calls it once per property.
        /// </summary>
        public Color Fill { get { return _Fill.Normal; } set { _Fill.Normal = value; TriggerChanged(); } }
        public Color HotFill { get { return _Fill.Hot; } set { _Fill.Hot = value; TriggerChanged(); } }
        public Color DisabledFill { get { return _Fill.Disabled; } set { _Fill.Disabled = value; TriggerChanged(); } }
        public Color SelectedFill { get { return _Fill.Selected; } set { _Fill.Selected = value; TriggerChanged(); } }
        public Color DisabledSelectedFill { get { return _Fill.DisabledSelected; } set { _Fill.DisabledSelected = value; TriggerChanged(); } }
        public Color HotSelectedFill { get { return _Fill.HotSelected; } set { _Fill.HotSelected = value; TriggerChanged(); } }
        public bool ShowFill { get { return _Fill.ShowNormal; } set { _Fill.ShowNormal = value; TriggerChanged(); } }
        /// <summary>
        /// The hot and hot-selected show flags also write the new value to ShowHotCounter.Value,
        /// whatever the other hot flags hold.
        /// </summary>
        public bool ShowHotFill { get { return _Fill.ShowHot; } set { _Fill.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); } }
        public bool ShowDisabledFill { get { return _Fill.ShowDisabled; } set { _Fill.ShowDisabled = value; TriggerChanged(); } }
        public bool ShowSelectedFill { get { return _Fill.ShowSelected; } set { _Fill.ShowSelected = value; TriggerChanged(); } }
        public bool ShowDisabledSelectedFill { get { return _Fill.ShowDisabledSelected; } set { _Fill.ShowDisabledSelected = value; TriggerChanged(); } }
        public bool ShowHotSelectedFill { get { return _Fill.ShowHotSelected; } set { _Fill.ShowHotSelected = value; ShowHotCounter.Value = value; TriggerChanged(); } }

        public Color Border { get { return _Border.Normal; } set { _Border.Normal = value; TriggerChanged(); } }
        public Color HotBorder { get { return _Border.Hot; } set { _Border.Hot = value; TriggerChanged(); } }
        public Color DisabledBorder { get { return _Border.Disabled; } set { _Border.Disabled = value; TriggerChanged(); } }
        public Color SelectedBorder { get { return _Border.Selected; } set { _Border.Selected = value; TriggerChanged(); } }
        public Color DisabledSelectedBorder { get { return _Border.DisabledSelected; } set { _Border.DisabledSelected = value; TriggerChanged(); } }
        public Color HotSelectedBorder { get { return _Border.HotSelected; } set { _Border.HotSelected = value; TriggerChanged(); } }
        public bool ShowBorder { get { return _Border.ShowNormal; } set { _Border.ShowNormal = value; TriggerChanged(); } }
        public bool ShowHotBorder { get { return _Border.ShowHot; } set { _Border.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); } }
        public bool ShowDisabledBorder { get { return _Border.ShowDisabled; } set { _Border.ShowDisabled = value; TriggerChanged(); } }
        public bool ShowSelectedBorder { get { return _Border.ShowSelected; } set { _Border.ShowSelected = value; TriggerChanged(); } }
        public bool ShowDisabledSelectedBorder { get { return _Border.ShowDisabledSelected; } set { _Border.ShowDisabledSelected = value; TriggerChanged(); } }
        public bool ShowHotSelectedBorder { get { return _Border.ShowHotSelected; } set { _Border.ShowHotSelected = value; ShowHotCounter.Value = value; TriggerChanged(); } }

        public Color Text { get { return _Text.Normal; } set { _Text.Normal = value; TriggerChanged(); } }
        public Color HotText { get { return _Text.Hot; } set { _Text.Hot = value; TriggerChanged(); } }
        public Color DisabledText { get { return _Text.Disabled; } set { _Text.Disabled = value; TriggerChanged(); } }
        public Color SelectedText { get { return _Text.Selected; } set { _Text.Selected = value; TriggerChanged(); } }
        public Color DisabledSelectedText { get { return _Text.DisabledSelected; } set { _Text.DisabledSelected = value; TriggerChanged(); } }
        public Color HotSelectedText { get { return _Text.HotSelected; } set { _Text.HotSelected = value; TriggerChanged(); } }
        public bool ShowText { get { return _Text.ShowNormal; } set { _Text.ShowNormal = value; TriggerChanged(); } }
        public bool ShowHotText { get { return _Text.ShowHot; } set { _Text.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); } }
        public bool ShowDisabledText { get { return _Text.ShowDisabled; } set { _Text.ShowDisabled = value; TriggerChanged(); } }
        public bool ShowSelectedText { get { return _Text.ShowSelected; } set { _Text.ShowSelected = value; TriggerChanged(); } }
        public bool ShowDisabledSelectedText { get { return _Text.ShowDisabledSelected; } set { _Text.ShowDisabledSelected = value; TriggerChanged(); } }
        public bool ShowHotSelectedText { get { return _Text.ShowHotSelected; } set { _Text.ShowHotSelected = value; ShowHotCounter.Value = value; TriggerChanged(); } }

        /// <summary>
        /// Focus and SelectedFocus feed the dotted focus pens. The painter prefers the selected
        /// focus when the control is both focused and selected.
        /// </summary>
        public Color Focus { get { return _Focus.Normal; } set { _Focus.Normal = value; TriggerChanged(); } }
        public bool ShowFocus { get { return _Focus.ShowNormal; } set { _Focus.ShowNormal = value; TriggerChanged(); } }

        public Color SelectedFocus { get { return _SelectedFocus.Normal; } set { _SelectedFocus.Normal = value; TriggerChanged(); } }
        public bool ShowSelectedFocus { get { return _SelectedFocus.ShowNormal; } set { _SelectedFocus.ShowNormal = value; TriggerChanged(); } }

        /// <summary>
        /// AfterApply uses DisplayedBorder as the popup's border color. In the painter only its
        /// show flag is checked, and that case is drawn with the hot border pen.
        /// </summary>
        public Color DisplayedBorder { get { return _DisplayedBorder.Normal; } set { _DisplayedBorder.Normal = value; TriggerChanged(); } }
        public bool ShowDisplayedBorder { get { return _DisplayedBorder.ShowNormal; } set { _DisplayedBorder.ShowNormal = value; TriggerChanged(); } }

        /// <summary>
        /// Creates the six state objects before any flag is set. The colors keep whatever the state
        /// objects start with until a theme subclass assigns them.
        /// </summary>
        public TextBoxDropDownColors()
            : base()
        {
            _Fill = new HotSelectedColorState();
            _Border = new HotSelectedColorState();
            _Text = new HotSelectedColorState();
            // The show flags for focus, selected focus and displayed border are not set here and
            // keep their ColorState starting values.
            _Focus = new ColorState();
            _SelectedFocus = new ColorState();
            _DisplayedBorder = new ColorState();

            // The flags are written to the fields directly rather than through the properties, so
            // TriggerChanged is not called while this base constructor runs.
            _Fill.ShowNormal = true;
            _Fill.ShowDisabled = true;
            _Fill.ShowHot = true;
            _Fill.ShowSelected = true;
            _Fill.ShowDisabledSelected = true;
            _Fill.ShowHotSelected = true;
            // ShowHotCounter.Value is set to true after each group, matching the hot flags just
            // turned on.
            this.ShowHotCounter.Value = true;

            // The border is shown for the normal, disabled and hot states but hidden for all three
            // selected variants. In PaintBorder, a selected box that is not hot therefore falls
            // through to the plain Border pen, and a hot selected one falls through to HotBorder.
            _Border.ShowNormal = true;
            _Border.ShowDisabled = true;
            _Border.ShowHot = true;
            _Border.ShowSelected = false;
            _Border.ShowDisabledSelected = false;
            _Border.ShowHotSelected = false;
            this.ShowHotCounter.Value = true;

            _Text.ShowNormal = true;
            _Text.ShowDisabled = true;
            _Text.ShowHot = true;
            _Text.ShowSelected = true;
            _Text.ShowDisabledSelected = true;
            _Text.ShowHotSelected = true;
            this.ShowHotCounter.Value = true;
        }

        /// <summary>
        /// Casts aControlColors to TextBoxDropDownColors, which throws InvalidCastException for any
        /// other type. Each state copies into the existing object, so the field references of this
        /// instance do not change.
        /// </summary>
        protected override void InternalCopy(ControlColors aControlColors)
        {
            TextBoxDropDownColors c = (TextBoxDropDownColors)aControlColors;
            _Fill.Copy(c._Fill);
            _Border.Copy(c._Border);
            _Text.Copy(c._Text);
            _Focus.Copy(c._Focus);
            _SelectedFocus.Copy(c._SelectedFocus);
            _DisplayedBorder.Copy(c._DisplayedBorder);
        }

        /// <summary>
        /// Writes into the color objects the parts hold at call time, overwriting their matching
        /// entries. Only some states are carried: the button gets every border state except
        /// hot-selected. The list rows get normal, hot, disabled and selected fill and text, the
        /// hot and selected border, and only the focus show flag.
        /// </summary>
        public override void AfterApply(Control aControl)
        {
            TextBoxDropDown txtddwn = (TextBoxDropDown)aControl;
            // The lens line and the text box edit border both take the hot border color, not the
            // normal one.
            txtddwn.Controller.DropDownLens.DisplayedLineColor = _Border.Hot;
            txtddwn.Controller.DropDownLens.ShowDisplayedLine = _Border.ShowHot;

            txtddwn.Controller.TextBox.Colors.EditFill = _Fill.Normal;
            txtddwn.Controller.TextBox.Colors.ShowEditFill = _Fill.ShowNormal;
            txtddwn.Controller.TextBox.Colors.EditBorder = _Border.Hot;
            txtddwn.Controller.TextBox.Colors.ShowEditBorder = _Border.ShowHot;
            // The normal text color is written twice, as EditText and as Text. Hot and disabled
            // text go only to the non-edit slots.
            txtddwn.Controller.TextBox.Colors.EditText = _Text.Normal;
            txtddwn.Controller.TextBox.Colors.ShowEditText = _Text.ShowNormal;
            txtddwn.Controller.TextBox.Colors.Text = _Text.Normal;
            txtddwn.Controller.TextBox.Colors.HotText = _Text.Hot;
            txtddwn.Controller.TextBox.Colors.DisabledText = _Text.Disabled;
            txtddwn.Controller.TextBox.Colors.ShowText = _Text.ShowNormal;
            txtddwn.Controller.TextBox.Colors.ShowDisabledText = _Text.ShowDisabled;
            txtddwn.Controller.TextBox.Colors.ShowHotText = _Text.ShowHot;

            DropDownButton drpbttn = txtddwn.Controller.DropDownButton;
            drpbttn.Colors.Border = _Border.Normal;
            drpbttn.Colors.HotBorder = _Border.Hot;
            drpbttn.Colors.DisabledBorder = _Border.Disabled;
            drpbttn.Colors.DisabledSelectedBorder = _Border.DisabledSelected;
            drpbttn.Colors.SelectedBorder = _Border.Selected;
            drpbttn.Colors.ShowBorder = _Border.ShowNormal;
            drpbttn.Colors.ShowHotBorder = _Border.ShowHot;
            drpbttn.Colors.ShowDisabledBorder = _Border.ShowDisabled;
            drpbttn.Colors.ShowDisabledSelectedBorder = _Border.ShowDisabledSelected;
            drpbttn.Colors.ShowSelectedBorder = _Border.ShowSelected;

            // The popup border comes from DisplayedBorder and its accent from the hot border.
            // ShowControlAccent is set to true regardless of any flag in this class.
            txtddwn.Controller.Popup.Colors.Border = _DisplayedBorder.Normal;
            txtddwn.Controller.Popup.Colors.ShowBorder = _DisplayedBorder.ShowNormal;
            txtddwn.Controller.Popup.Colors.ControlAccent = _Border.Hot;
            txtddwn.Controller.Popup.Colors.ShowControlAccent = true;

            // The scroll box takes only the normal fill, and both of its border flags are switched
            // off.
            ScrollBox scrl = txtddwn.Controller.ListBox.ScrollBox;
            scrl.Colors.Fill = _Fill.Normal;
            scrl.Colors.ShowBorder = false;
            scrl.Colors.ShowDisabledBorder = false;

            // Row fill and text map state by state. The focus color itself is not pushed to the
            // rows, only the ShowFocus flag.
            ListBoxColonnade clstbx = txtddwn.Controller.ListBox.Controller;
            clstbx.RowColors.Fill = _Fill.Normal;
            clstbx.RowColors.HotFill = _Fill.Hot;
            clstbx.RowColors.DisabledFill = _Fill.Disabled;
            clstbx.RowColors.SelectedFill = _Fill.Selected;
            clstbx.RowColors.ShowFill = _Fill.ShowNormal;
            clstbx.RowColors.ShowHotFill = _Fill.ShowHot;
            clstbx.RowColors.ShowDisabledFill = _Fill.ShowDisabled;
            clstbx.RowColors.ShowSelectedFill = _Fill.ShowSelected;
            clstbx.RowColors.Text = _Text.Normal;
            clstbx.RowColors.HotText = _Text.Hot;
            clstbx.RowColors.DisabledText = _Text.Disabled;
            clstbx.RowColors.SelectedText = _Text.Selected;
            clstbx.RowColors.ShowText = _Text.ShowNormal;
            clstbx.RowColors.ShowHotText = _Text.ShowHot;
            clstbx.RowColors.ShowDisabledText = _Text.ShowDisabled;
            clstbx.RowColors.ShowSelectedText = _Text.ShowSelected;
            clstbx.RowColors.ShowFocus = _Focus.ShowNormal;
            clstbx.RowColors.HotBorder = _Border.Hot;
            clstbx.RowColors.SelectedBorder = _Border.Selected;
            clstbx.RowColors.ShowHotBorder = _Border.ShowHot;
            clstbx.RowColors.ShowSelectedBorder = _Border.ShowSelected;
        }
    }

    public class BlueXPThemeTextBoxDropDownColors : TextBoxDropDownColors
    {
        public BlueXPThemeTextBoxDropDownColors()
            : base()
        {
            // Every assignment goes through a public property, so each one calls TriggerChanged.
            // SelectedFill equals HotSelectedFill and HotBorder equals HotSelectedBorder, while
            // every other border reuses the Fill value.
            Fill = Color.White;
            HotFill = Color.FromArgb(0xE6, 0xEE, 0xFC);
            DisabledFill = Color.White;
            SelectedFill = Color.FromArgb(0x31, 0x6A, 0xC5);
            DisabledSelectedFill = Color.FromArgb(0xC5, 0xC2, 0xB8);
            HotSelectedFill = Color.FromArgb(0x31, 0x6A, 0xC5);

            Border = Color.White;
            DisabledBorder = Color.White;
            HotBorder = Color.FromArgb(0x31, 0x6A, 0xC5);
            SelectedBorder = Color.White;
            DisabledSelectedBorder = Color.White;
            HotSelectedBorder = Color.FromArgb(0x31, 0x6A, 0xC5);

            Text = Color.Black;
            HotText = Color.Black;
            DisabledText = Color.FromArgb(0xC5, 0xC2, 0xB8);
            SelectedText = Color.White;
            DisabledSelectedText = Color.White;
            HotSelectedText = Color.White;

            Focus = Color.Black;
            SelectedFocus = Color.FromArgb(0xCE, 0x95, 0x3A);

            DisplayedBorder = Color.FromArgb(0x8A, 0x86, 0x7A);
        }

        /// <summary>
        /// Gives each of the four parts a newly built theme color object on every call. The values
        /// held by this class are pushed to the parts separately, by AfterApply.
        /// </summary>
        public override void Apply(Control aControl)
        {
            TextBoxDropDown txddwn = (TextBoxDropDown)aControl;
            txddwn.Controller.TextBox.Colors = new BlueXPThemeTextBoxColors();
            txddwn.Controller.ListBox.Colors = new BlueXPThemeListBoxColors();
            txddwn.Controller.DropDownButton.Colors = new BlueXPThemeDropDownButtonColors();
            txddwn.Controller.Popup.Colors = new BlueXPThemeDropDownPopupColors();
        }
    }

    public class HomesteadXPThemeTextBoxDropDownColors : TextBoxDropDownColors
    {
        public HomesteadXPThemeTextBoxDropDownColors()
            : base()
        {
            // Here DisabledFill, every non-hot border and DisabledSelectedText reuse the Fill
            // value. HotBorder, HotSelectedBorder, SelectedFill and HotSelectedFill share one
            // value.
            Fill = Color.FromArgb(0xFC, 0xFC, 0xF9);
            HotFill = Color.FromArgb(0xE4, 0xE7, 0xD9);
            DisabledFill = Color.FromArgb(0xFC, 0xFC, 0xF9);
            SelectedFill = Color.FromArgb(0x93, 0xa0, 0x70);
            DisabledSelectedFill = Color.FromArgb(0xC5, 0xC2, 0xB8);
            HotSelectedFill = Color.FromArgb(0x93, 0xa0, 0x70);

            Border = Color.FromArgb(0xFC, 0xFC, 0xF9);
            DisabledBorder = Color.FromArgb(0xFC, 0xFC, 0xF9);
            HotBorder = Color.FromArgb(0x93, 0xa0, 0x70);
            SelectedBorder = Color.FromArgb(0xFC, 0xFC, 0xF9);
            DisabledSelectedBorder = Color.FromArgb(0xFC, 0xFC, 0xF9);
            HotSelectedBorder = Color.FromArgb(0x93, 0xa0, 0x70);

            Text = Color.Black;
            HotText = Color.Black;
            DisabledText = Color.FromArgb(0x95, 0x95, 0x97);
            DisabledSelectedText = Color.FromArgb(0xFC, 0xFC, 0xF9);
            SelectedText = Color.White;
            HotSelectedText = Color.White;

            Focus = Color.Black;
            SelectedFocus = Color.FromArgb(0x6c, 0x5f, 0x8f);

            DisplayedBorder = Color.FromArgb(0xa6, 0xad, 0x7f);
        }

        public override void Apply(Control aControl)
        {
            TextBoxDropDown txddwn = (TextBoxDropDown)aControl;
            // Installs new Homestead theme objects on the four parts, the same way the other
            // themes install their own types.
            txddwn.Controller.TextBox.Colors = new HomesteadXPThemeTextBoxColors();
            txddwn.Controller.ListBox.Colors = new HomesteadXPThemeListBoxColors();
            txddwn.Controller.DropDownButton.Colors = new HomesteadXPThemeDropDownButtonColors();
            txddwn.Controller.Popup.Colors = new HomesteadXPThemeDropDownPopupColors();
        }
    }

    public class MetallicXPThemeTextBoxDropDownColors : TextBoxDropDownColors
    {
        public MetallicXPThemeTextBoxDropDownColors()
            : base()
        {
            // Unlike the other two constructed themes, selected and hot-selected text stay black
            // here, and SelectedFocus equals SelectedFill.
            Fill = Color.White;
            HotFill = Color.FromArgb(0xE5, 0xE4, 0xE8);
            DisabledFill = Color.White;
            SelectedFill = Color.FromArgb(0xB2, 0xB4, 0xBF);
            DisabledSelectedFill = Color.FromArgb(0xC2, 0xC5, 0xD4);
            HotSelectedFill = Color.FromArgb(0xB2, 0xB4, 0xBF);

            Border = Color.White;
            DisabledBorder = Color.White;
            HotBorder = Color.FromArgb(0x80, 0x80, 0x80);
            SelectedBorder = Color.White;
            DisabledSelectedBorder = Color.White;
            HotSelectedBorder = Color.FromArgb(0x80, 0x80, 0x80);

            Text = Color.Black;
            HotText = Color.Black;
            DisabledText = Color.FromArgb(0x95, 0x95, 0x97);
            SelectedText = Color.Black;
            DisabledSelectedText = Color.White;
            HotSelectedText = Color.Black;

            Focus = Color.Black;
            SelectedFocus = Color.FromArgb(0xB2, 0xb4, 0xBF);

            DisplayedBorder = Color.FromArgb(0xa0, 0xa0, 0xa0);
        }

        public override void Apply(Control aControl)
        {
            TextBoxDropDown txddwn = (TextBoxDropDown)aControl;
            txddwn.Controller.TextBox.Colors = new MetallicXPThemeTextBoxColors();
            txddwn.Controller.ListBox.Colors = new MetallicXPThemeListBoxColors();
            txddwn.Controller.DropDownButton.Colors = new MetallicXPThemeDropDownButtonColors();
            txddwn.Controller.Popup.Colors = new MetallicXPThemeDropDownPopupColors();
        }
    }

    public class XPThemeTextBoxDropDownColors : TextBoxDropDownColors
    {
        public XPThemeTextBoxDropDownColors(): base()
        {
            // Loads every value from the shared TackleBox.Colors.XPThemeTextBoxDropDownColors
            // through Copy instead of setting colors one by one.
            Copy(TackleBox.Colors.XPThemeTextBoxDropDownColors);
        }

        public override void SystemColorsChanged()
        {
            // Reloads from the same shared instance when system colors change, so this object
            // takes whatever that instance holds at the moment of the call.
            Copy(TackleBox.Colors.XPThemeTextBoxDropDownColors);
        }

        public override void Apply(Control aControl)
        {
            TextBoxDropDown txddwn = (TextBoxDropDown)aControl;
            // Unlike the other themes, assigns the color objects obtained from TackleBox.Colors
            // instead of constructing new ones.
            txddwn.Controller.TextBox.Colors = TackleBox.Colors.XPThemeTextBoxColors;
            txddwn.Controller.ListBox.Colors = TackleBox.Colors.XPThemeListBoxColors;
            txddwn.Controller.DropDownButton.Colors = TackleBox.Colors.XPThemeDropDownButtonColors;
            txddwn.Controller.Popup.Colors = TackleBox.Colors.XPThemeDropDownPopupColors;

        }
    }
}
