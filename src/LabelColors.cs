/*
 * Holds the colors of a label as three hot-aware states, fill, border and text, each with normal,
 * hot and disabled colors and a show flag per state. The constructor turns off hot fill, hot text
 * and the border in all three states. The theme subclasses set only colors, so those flags stay
 * off for them. After colors are applied to a label, AfterApply forwards the text state to the
 * colors of the label's inner TextControl, which paints the text. The XP theme class copies a
 * shared set instead and copies it again when system colors change.
 */
using System;
using System.Drawing;

namespace quavono
{
    [SerializableAttribute()]
    public class LabelColors : ControlColors
    {
        HotColorState _Fill;
        HotColorState _Border;
        HotColorState _Text;

        public LabelColors()
        {
            _Fill = new HotColorState();
            _Border = new HotColorState();
            _Text = new HotColorState();
            // The border is hidden in every state, while fill and text keep their normal and
            // disabled show flags as HotColorState initialises them.
            _Fill.ShowHot = false;
            _Text.ShowHot = false;
            _Border.ShowNormal = false;
            _Border.ShowDisabled = false;
            _Border.ShowHot = false;
        }

        public override void AfterApply(Control aControl)
        {
            Label _Label;
            TextControl _TextControl;

            // The explicit ITextControl cast reaches the label's TextControl; the method assumes
            // aControl is a Label and fails with InvalidCastException otherwise.
            _Label = (Label)aControl;
            _TextControl = ((ITextControl)_Label).TextControl;
            // Only the three text colors and their three show flags are copied; fill and border
            // are not forwarded.
            _TextControl.Colors.Text = _Text.Normal;
            _TextControl.Colors.DisabledText = _Text.Disabled;
            _TextControl.Colors.HotText = _Text.Hot;
            _TextControl.Colors.ShowText = _Text.ShowNormal;
            _TextControl.Colors.ShowDisabledText = _Text.ShowDisabled;
            _TextControl.Colors.ShowHotText = _Text.ShowHot;
        }

        protected override void InternalCopy(ControlColors aControlColors)
        {
            LabelColors _Source;
            // The source must be a LabelColors or a subclass; all three states are copied from it.
            _Source = (LabelColors)aControlColors;
            _Fill.Copy(_Source._Fill);
            _Border.Copy(_Source._Border);
            _Text.Copy(_Source._Text);
        }

        public Color Fill { get { return _Fill.Normal; } set { _Fill.Normal = value; TriggerChanged(); } }

        public Color HotFill { get { return _Fill.Hot; } set { _Fill.Hot = value; TriggerChanged(); } }

        public Color DisabledFill { get { return _Fill.Disabled; } set { _Fill.Disabled = value; TriggerChanged(); } }

        public bool ShowFill { get { return _Fill.ShowNormal; } set { _Fill.ShowNormal = value; TriggerChanged(); } }

        /// <summary>
        /// Besides storing the flag, setting any of the three show-hot properties also writes the
        /// new value to ShowHotCounter.Value before TriggerChanged runs.
        /// </summary>
        public bool ShowHotFill { get { return _Fill.ShowHot; } set { _Fill.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); } }

        public bool ShowDisabledFill { get { return _Fill.ShowDisabled; } set { _Fill.ShowDisabled = value; TriggerChanged(); } }

        public Color Border { get { return _Border.Normal; } set { _Border.Normal = value; TriggerChanged(); } }

        public Color HotBorder { get { return _Border.Hot; } set { _Border.Hot = value; TriggerChanged(); } }

        public Color DisabledBorder { get { return _Border.Disabled; } set { _Border.Disabled = value; TriggerChanged(); } }

        public bool ShowBorder { get { return _Border.ShowNormal; } set { _Border.ShowNormal = value; TriggerChanged(); } }

        public bool ShowHotBorder { get { return _Border.ShowHot; } set { _Border.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); } }

        public bool ShowDisabledBorder { get { return _Border.ShowDisabled; } set { _Border.ShowDisabled = value; TriggerChanged(); } }

        /// <summary>
        /// Text, HotText and DisabledText are what AfterApply forwards; a change reaches the inner
        /// TextControl through the next AfterApply, which copies the values.
        /// </summary>
        public Color Text { get { return _Text.Normal; } set { _Text.Normal = value; TriggerChanged(); } }

        public Color HotText { get { return _Text.Hot; } set { _Text.Hot = value; TriggerChanged(); } }

        public Color DisabledText { get { return _Text.Disabled; } set { _Text.Disabled = value; TriggerChanged(); } }

        public bool ShowText { get { return _Text.ShowNormal; } set { _Text.ShowNormal = value; TriggerChanged(); } }

        public bool ShowHotText { get { return _Text.ShowHot; } set { _Text.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); } }

        public bool ShowDisabledText { get { return _Text.ShowDisabled; } set { _Text.ShowDisabled = value; TriggerChanged(); } }
    }

    [SerializableAttribute()]
    public class BlueXPThemeLabelColors : LabelColors
    {
        public BlueXPThemeLabelColors()
            : base()
        {
            // Each assignment goes through its setter and so calls TriggerChanged; HotFill and
            // HotBorder are set here even though the matching show flags stay off from the base
            // constructor.
            Fill = Color.FromArgb(236, 233, 216);
            DisabledFill = Color.FromArgb(236, 233, 216);
            HotFill = Color.FromArgb(193, 210, 238);
            Border = Color.FromArgb(197, 194, 184);
            DisabledBorder = Color.FromArgb(197, 194, 184);
            HotBorder = Color.FromArgb(49, 106, 197);
            Text = Color.Black;
            DisabledText = Color.FromArgb(197, 194, 184);
            HotText = Color.Navy;
        }
    }

    [SerializableAttribute()]
    public class HomesteadXPThemeLabelColors : LabelColors
    {
        public HomesteadXPThemeLabelColors()
            : base()
        {
            Fill = Color.FromArgb(236, 233, 216);
            DisabledFill = Color.FromArgb(236, 233, 216);
            HotFill = Color.FromArgb(206, 209, 195);
            Border = Color.FromArgb(197, 194, 184);
            DisabledBorder = Color.FromArgb(197, 194, 184);
            HotBorder = Color.FromArgb(147, 160, 112);
            Text = Color.Black;
            DisabledText = Color.FromArgb(197, 194, 184);
            HotText = Color.Black;
        }
    }

    [SerializableAttribute()]
    public class MetallicXPThemeLabelColors : LabelColors
    {
        public MetallicXPThemeLabelColors()
            : base()
        {
            Fill = Color.FromArgb(229, 228, 232);
            DisabledFill = Color.FromArgb(229, 228, 232);
            HotFill = Color.FromArgb(199, 199, 202);
            Border = Color.FromArgb(197, 194, 184);
            DisabledBorder = Color.FromArgb(197, 194, 184);
            HotBorder = Color.FromArgb(169, 171, 181);
            Text = Color.Black;
            DisabledText = Color.FromArgb(197, 194, 184);
            HotText = Color.Black;
        }
    }

    [SerializableAttribute()]
    public class XPThemeLabelColors : LabelColors
    {
        public XPThemeLabelColors()
            : base()
        {
            Copy(TackleBox.Colors.XPThemeLabelColors);
        }

        public override void SystemColorsChanged()
        {
            Copy(TackleBox.Colors.XPThemeLabelColors);
        }
    }
}
