/*
 * Holds the colors a drop-down popup is painted with: border, fill and control accent, each kept
 * as a ColorState of which only the normal color and its show flag are exposed. Every setter
 * writes through to its state and then calls TriggerChanged, so each assignment, including those
 * in the theme constructors, raises a change. The theme subclasses set fixed border and fill
 * colors in their constructors. The XP theme instead copies a shared color set, and copies it
 * again when system colors change.
 */
using System;
using System.Drawing;

namespace quavono
{
    [SerializableAttribute()]
    public class DropDownPopupColors : ControlColors
    {
        ColorState _Border;
        ColorState _Fill;
        ColorState _ControlAccent;

        public DropDownPopupColors()
        {
            _Border = new ColorState();
            _Fill = new ColorState();
            _ControlAccent = new ColorState();
        }

        /// <summary>
        /// Copies all three states from the source, which must be a DropDownPopupColors or a
        /// subclass; any other ControlColors fails the cast with InvalidCastException.
        /// </summary>
        protected override void InternalCopy(ControlColors aControlColors)
        {
            DropDownPopupColors _Source;
            _Source = (DropDownPopupColors)aControlColors;
            _Border.Copy(_Source._Border);
            _Fill.Copy(_Source._Fill);
            _ControlAccent.Copy(_Source._ControlAccent);
        }

        public Color Fill { get { return _Fill.Normal; } set { _Fill.Normal = value; TriggerChanged(); } }

        public Color Border { get { return _Border.Normal; } set { _Border.Normal = value; TriggerChanged(); } }

        public Color ControlAccent { get { return _ControlAccent.Normal; } set { _ControlAccent.Normal = value; TriggerChanged(); } }

        public bool ShowFill { get { return _Fill.ShowNormal; } set { _Fill.ShowNormal = value; TriggerChanged(); } }

        public bool ShowBorder { get { return _Border.ShowNormal; } set { _Border.ShowNormal = value; TriggerChanged(); } }

        public bool ShowControlAccent { get { return _ControlAccent.ShowNormal; } set { _ControlAccent.ShowNormal = value; TriggerChanged(); } }
    }

    [SerializableAttribute()]
    public class BlueXPThemeDropDownPopupColors : DropDownPopupColors
    {
        public BlueXPThemeDropDownPopupColors()
            : base()
        {
            Border = Color.FromArgb(138, 134, 122);
            Fill = Color.FromArgb(252, 252, 249);
        }
    }

    [SerializableAttribute()]
    public class HomesteadXPThemeDropDownPopupColors : DropDownPopupColors
    {
        public HomesteadXPThemeDropDownPopupColors()
            : base()
        {
            Border = Color.FromArgb(138, 134, 122);
            Fill = Color.FromArgb(252, 252, 249);
        }
    }

    [SerializableAttribute()]
    public class MetallicXPThemeDropDownPopupColors : DropDownPopupColors
    {
        public MetallicXPThemeDropDownPopupColors()
            : base()
        {
            Border = Color.FromArgb(126, 126, 129);
            Fill = Color.FromArgb(251, 250, 251);
        }
    }

    [SerializableAttribute()]
    public class XPThemeDropDownPopupColors : DropDownPopupColors
    {
        public XPThemeDropDownPopupColors()
            : base()
        {
            // Takes its values from the TackleBox XP set rather than from fixed numbers, so it
            // holds whatever that set contains at construction.
            Copy(TackleBox.Colors.XPThemeDropDownPopupColors);
        }

        public override void SystemColorsChanged()
        {
            Copy(TackleBox.Colors.XPThemeDropDownPopupColors);
        }
    }
}
