/*
 * Paints the text box area of a drop-down: a fill, a rectangle border and a dotted focus
 * rectangle. Prepare must run first. It caches the control, its colors, brush and pen factories
 * over those colors, and three rectangles taken from the inner text box bounds. Paint then draws
 * fill, border and focus in that order, each choosing one state by a fixed precedence. Cleanup
 * then drops the cached references.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
    /// <summary>
    /// Each getter builds a new SolidBrush from the color held at that moment, so color changes
    /// made after construction show on the next access.
    /// </summary>
    public class TextBoxDropDownBrushes
    {
        private TextBoxDropDownColors _Colors;
        public Brush Fill { get { return new SolidBrush(_Colors.Fill); } }
        public Brush HotFill { get { return new SolidBrush(_Colors.HotFill); } }
        public Brush DisabledFill { get { return new SolidBrush(_Colors.DisabledFill); } }
        public Brush SelectedFill { get { return new SolidBrush(_Colors.SelectedFill); } }
        public Brush DisabledSelectedFill { get { return new SolidBrush(_Colors.DisabledSelectedFill); } }
        public Brush HotSelectedFill { get { return new SolidBrush(_Colors.HotSelectedFill); } }
        public Brush Text { get { return new SolidBrush(_Colors.Text); } }
        public Brush HotText { get { return new SolidBrush(_Colors.HotText); } }
        public Brush DisabledText { get { return new SolidBrush(_Colors.DisabledText); } }
        public Brush SelectedText { get { return new SolidBrush(_Colors.SelectedText); } }
        public Brush DisabledSelectedText { get { return new SolidBrush(_Colors.DisabledSelectedText); } }
        public Brush HotSelectedText { get { return new SolidBrush(_Colors.HotSelectedText); } }
        public TextBoxDropDownBrushes(TextBoxDropDownColors aTextBoxDropDownColors)
        {
            _Colors = aTextBoxDropDownColors;
        }
    }

    public class TextBoxDropDownPainter: Painter
    {
        private TextBoxDropDown _TextBoxDropDown;
        /// <summary>
        /// The state checks read live from the control on every call. Enabled comes from
        /// ParentEnabled, hot from the inner text box, selected from the controller's
        /// SelectedComplete, and displayed from the controller.
        /// </summary>
        public bool IsEnabled { get { return _TextBoxDropDown.ParentEnabled; } }
        public bool IsDisabled { get { return !_TextBoxDropDown.ParentEnabled; } }
        /// <summary>
        /// The compound states need both flags. The hot-selected check does not look at enabled.
        /// </summary>
        public bool IsDisabledSelected { get { return IsDisabled && IsSelected; } }
        public bool IsHotSelected { get { return IsHot && IsSelected; } }
        public bool IsHot { get { return _TextBoxDropDown.Controller.TextBox.IsHot; } }
        public bool IsFocused { get { return _TextBoxDropDown.Focuser.Focused; } }
        public bool IsSelected { get { return _TextBoxDropDown.Controller.SelectedComplete; } }
        public bool IsDisplayed { get { return _TextBoxDropDown.Controller.IsDisplayed; } }
        public TextBoxDropDown TextBoxDropDown { get { return _TextBoxDropDown; } }


        private TextBoxDropDownColors _Colors;
        public TextBoxDropDownColors Colors { get { return _Colors; } }


        private TextBoxDropDownBrushes _Brushes;
        public TextBoxDropDownBrushes PainterBrushes { get { return _Brushes; } }


        private TextBoxDropDownPens _Pens;
        public TextBoxDropDownPens PainterPens { get { return _Pens; } }


        /// <summary>
        /// Prepare sets these. The focus rectangle is the border rectangle shrunk by two pixels on
        /// each side.
        /// </summary>
        private Rectangle _FillRectangle;
        private Rectangle _BorderRectangle;
        private Rectangle _FocusRectangle;
        public Rectangle FillRectangle { get { return _FillRectangle; } }
        public Rectangle BorderRectangle { get { return _BorderRectangle; } }

        /// <summary>
        /// Only the first matching branch draws, in the order displayed, hot-selected, hot,
        /// disabled-selected, selected, enabled, disabled. A branch whose show flag is off is
        /// skipped, so a lower state can draw. Example: hot and selected with ShowHotSelectedFill
        /// false falls to the hot branch and paints HotFill.
        /// </summary>
        protected void PaintFill(Graphics aGraphics)
        {
            // While IsDisplayed is true, the normal fill takes precedence over every hover,
            // selection and disabled state.
            if (IsDisplayed && _Colors.ShowFill)
            {
                aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
            }
            else
            if (IsHotSelected && _Colors.ShowHotSelectedFill)
            {
                // When IsTranslucent reports the state color as translucent, the normal fill is
                // drawn first, so the state color lies over it and not over whatever was
                // underneath.
                if (_Colors.ShowFill && IsTranslucent(_Colors.HotSelectedFill))
                {
                    aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
                }
                aGraphics.FillRectangle(_Brushes.HotSelectedFill, _FillRectangle);
            }
            else
            if (IsHot && _Colors.ShowHotFill)
            {
                if (_Colors.ShowFill && IsTranslucent(_Colors.HotFill))
                {
                    aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
                }
                aGraphics.FillRectangle(_Brushes.HotFill, _FillRectangle);
            }
            else
            if (IsDisabledSelected && _Colors.ShowDisabledSelectedFill)
            {
                if (_Colors.ShowFill && IsTranslucent(_Colors.DisabledSelectedFill))
                {
                    aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
                }
                aGraphics.FillRectangle(_Brushes.DisabledSelectedFill, _FillRectangle);
            }
            else
            if (IsSelected && _Colors.ShowSelectedFill)
            {
                if (_Colors.ShowFill && IsTranslucent(_Colors.SelectedFill))
                {
                    aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
                }
                aGraphics.FillRectangle(_Brushes.SelectedFill, _FillRectangle);
            }
            else
            if (IsEnabled && _Colors.ShowFill)
            {
                aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
            }
            else
            if (IsDisabled && _Colors.ShowDisabledFill)
            {
                aGraphics.FillRectangle(_Brushes.DisabledFill, _FillRectangle);
            }
        }

        /// <summary>
        /// Uses the same precedence as PaintFill, drawing the border rectangle with no underlay.
        /// The displayed case is gated by ShowDisplayedBorder but drawn with the hot border pen.
        /// </summary>
        protected void PaintBorder(Graphics aGraphics)
        {
            if (IsDisplayed && _Colors.ShowDisplayedBorder)
            {
                aGraphics.DrawRectangle(_Pens.HotBorder, _BorderRectangle);
            }
            else
            if (IsHotSelected && _Colors.ShowHotSelectedBorder)
            {
                aGraphics.DrawRectangle(_Pens.HotSelectedBorder, _BorderRectangle);
            }
            else
            if (IsHot && _Colors.ShowHotBorder)
            {
                aGraphics.DrawRectangle(_Pens.HotBorder, _BorderRectangle);
            }
            else
            if (IsDisabledSelected && _Colors.ShowDisabledSelectedBorder)
            {
                aGraphics.DrawRectangle(_Pens.DisabledSelectedBorder, _BorderRectangle);
            }
            else
            if (IsSelected && _Colors.ShowSelectedBorder)
            {
                aGraphics.DrawRectangle(_Pens.SelectedBorder, _BorderRectangle);
            }
            else
            if (IsEnabled && _Colors.ShowBorder)
            {
                aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
            }
            else
            if (IsDisabled && _Colors.ShowDisabledBorder)
            {
                aGraphics.DrawRectangle(_Pens.DisabledBorder, _BorderRectangle);
            }
        }

        /// <summary>
        /// Runs after fill and border, so the focus rectangle sits on top. When focused and
        /// selected, it draws a solid System.Drawing Pens.Black rectangle first and the dotted
        /// SelectedFocus pen over it, so black shows between the dots. Otherwise the dotted Focus
        /// pen is drawn alone.
        /// </summary>
        public void PaintFocus(Graphics aGraphics)
        {
            if (IsFocused && IsSelected && _Colors.ShowSelectedFocus)
            {
                aGraphics.DrawRectangle(Pens.Black, _FocusRectangle);
                aGraphics.DrawRectangle(_Pens.SelectedFocus, _FocusRectangle);
            }
            else
            if (IsFocused && _Colors.ShowFocus)
            {
                aGraphics.DrawRectangle(_Pens.Focus, _FocusRectangle);
            }
        }

        /// <summary>
        /// Casts to TextBoxDropDown, which throws InvalidCastException for any other control.
        /// Example: a border rectangle at 0,0 with width 100 and height 20 gives a focus rectangle
        /// at 2,2 with width 96 and height 16.
        /// </summary>
        public override void Prepare(Graphics aGraphics, Control aControl)
        {
            _TextBoxDropDown = (TextBoxDropDown)aControl;
            _Colors = _TextBoxDropDown.Colors;
            _Brushes = new TextBoxDropDownBrushes(_Colors);
            _Pens = new TextBoxDropDownPens(_Colors);
            _FillRectangle = _TextBoxDropDown.Controller.TextBox.Bounds.AsZeroBasisRectangle;
            _BorderRectangle = _TextBoxDropDown.Controller.TextBox.Bounds.AsZeroBasisDrawRectangle;
            _FocusRectangle = _BorderRectangle;
            _FocusRectangle.Inflate(-2, -2);
        }

        /// <summary>
        /// Depends on Prepare having set the fields. The order matters because each later step
        /// draws over the earlier one.
        /// </summary>
        public override void Paint(Graphics aGraphics, Control aControl)
        {
            PaintFill(aGraphics);
            PaintBorder(aGraphics);
            PaintFocus(aGraphics);
        }

        /// <summary>
        /// Clears the references but leaves the rectangles, which the next Prepare overwrites.
        /// </summary>
        public override void Cleanup(Graphics aGraphics, Control aControl)
        {
            _TextBoxDropDown = null;
            _Colors = null;
            _Brushes = null;
            _Pens = null;
        }

        public TextBoxDropDownPainter()
            : base()
        {
        }
    }
}
