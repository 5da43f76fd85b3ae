/*
 * Paints the text of a TextControl, either as one string at a measured location or, when the
 * control has a text model, line by line and word by word. Prepare caches the control, its colors,
 * text, font and chosen brush. For single-string text it also caches the translation and location
 * from the control's TextMetric, and Paint then picks the path by HasTextModel. A null brush,
 * meaning no state's show flag allowed text, makes either path draw nothing.
 * DropDownListTextPainter reuses this flow but chooses the brush from the drop-down list's state.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
    public class TextControlPainter : Painter
    {
        TextControl _TextControl;
        TextControlColors _Colors;
        TextControlBrushes _Brushes;
        Point _TranslateTransform;
        Point _TextLocation;
        string _Text;
        Font _Font;
        Brush _TextBrush;

        /// <summary>
        /// Hot wins over the enabled or disabled color, but only if ShowHotText is set. Otherwise
        /// the enabled or disabled brush is used when its flag is set, and null is returned when
        /// none applies.
        /// </summary>
        public Brush SelectTextBrush()
        {
            if (IsHot && _Colors.ShowHotText)
                return _Brushes.HotText;
            if (IsEnabled && _Colors.ShowText)
                return _Brushes.Text;
            if (IsDisabled && _Colors.ShowDisabledText)
                return _Brushes.DisabledText;
            return null;
        }

        // Paint text
        public void PaintText(Graphics aGraphics)
        {
            if (_TextBrush != null)
            {
                GraphicsState _GraphicsState;
                // Save and Restore wrap the negative translation so it never carries into later
                // painting, even when DrawString throws.
                _GraphicsState = aGraphics.Save();
                try
                {
                    aGraphics.TranslateTransform((float)-_TranslateTransform.X, (float)-_TranslateTransform.Y);
                    aGraphics.DrawString(_Text, _Font, _TextBrush, _TextLocation.X, _TextLocation.Y);
                }
                finally
                {
                    aGraphics.Restore(_GraphicsState);
                }
            }
        }

        // Paint lines
        public void PaintLines(Graphics aGraphics)
        {
            if (_TextBrush != null)
            {
                LineCollection _Lines;
                int _Y;

                _Lines = _TextControl.TextModel.Lines;
                // Lines stack from y 0 by each line's own spacing: with spacings of 15, the third
                // line's words are drawn at y 30.
                _Y = 0;
                foreach (Line _Line in _Lines)
                {
                    GraphicsState _GraphicsState;
                    foreach (Word _Word in _Line.Words)
                    {
                        _GraphicsState = aGraphics.Save();
                        try
                        {
                            // Each word carries its own translation and x start, so every word
                            // gets a fresh saved state instead of sharing one per line.
                            aGraphics.TranslateTransform((float)-_Word.TranslateTransform.X, (float)-_Word.TranslateTransform.Y);
                            aGraphics.DrawString(_Word.Text, _Font, _TextBrush, _Word.Start, _Y);
                        }
                        finally
                        {
                            aGraphics.Restore(_GraphicsState);
                        }
                    }
                    _Y += _Line.LineSpacing;
                }
            }
        }

        public override void Prepare(Graphics aGraphics, Control aControl)
        {
            _TextControl = (TextControl)aControl;
            _Colors = _TextControl.Colors;
            _Brushes = new TextControlBrushes(_Colors);
            // With a text model the per-word values are used instead, so the TextMetric is not
            // read and the stored translation and location keep their previous values.
            if (!HasTextModel)
            {
                TextMetric _TextMetric;
                _TextMetric = _TextControl.TextMetric;
                _TranslateTransform = _TextMetric.TranslateTransform;
                _TextLocation = _TextMetric.Location;
            }
            _Text = _TextControl.Texter.Text;
            _Font = _TextControl.Texter.Font;
            _TextBrush = SelectTextBrush();
        }

        public override void Paint(Graphics aGraphics, Control aControl)
        {
            if (HasTextModel)
                PaintLines(aGraphics);
            else
                PaintText(aGraphics);
        }

        public override void Cleanup(Graphics aGraphics, Control aControl)
        {
            _TextControl = null;
            _Colors = null;
            _Brushes = null;
            _Font = null;
            _TextBrush = null;
        }

        public bool IsEnabled { get { return _TextControl.ParentEnabled; } }

        public bool IsDisabled { get { return !_TextControl.ParentEnabled; } }

        public bool IsHot { get { return _TextControl.IsHot || _TextControl.Parent.IsHot; } }

        public bool HasTextModel { get { return (_TextControl.TextModel != null); } }

        public TextControl TextControl { get { return _TextControl; } }

        public TextControlColors Colors { get { return _Colors; } }

        public TextControlBrushes PainterBrushes { get { return _Brushes; } }

        public Font Font { get { return _Font; } }

        public string Text { get { return _Text; } }

        public Point TextLocation { get { return _TextLocation; } }

        public Brush TextBrush { get { return _TextBrush; } set { _TextBrush = value; } }
    }

    /// <summary>
    /// Paints a drop-down list's text with colors chosen from the list's state rather than from the
    /// TextControl's.
    /// </summary>
    public class DropDownListTextPainter : TextControlPainter
    {
        DropDownList _DropDownList;
        DropDownListColors _Colors;
        DropDownListBrushes _Brushes;

        public DropDownListTextPainter(DropDownList aDropDownList)
        {
            _DropDownList = aDropDownList;
        }

        Brush SelectDropDownListTextBrush()
        {
            Brush _Brush;

            _Brush = null;
            // Precedence, first match winning: hot selected, hot, disabled selected, selected,
            // enabled, disabled. Each needs its show flag, and null is returned when none applies.
            if (IsHotSelected && _Colors.ShowHotSelectedText)
                _Brush = _Brushes.HotSelectedText;
            else
                if (IsHot && _Colors.ShowHotText)
                    _Brush = _Brushes.HotText;
                else
                    if (IsDisabledSelected && _Colors.ShowDisabledSelectedText) _Brush = _Brushes.DisabledSelectedText;
                    else
                        if (IsSelected && _Colors.ShowSelectedText)
                            _Brush = _Brushes.SelectedText;
                        else
                            if (IsEnabled && _Colors.ShowText)
                                _Brush = _Brushes.Text;
                            else
                                if (IsDisabled && _Colors.ShowDisabledText)
                                    _Brush = _Brushes.DisabledText;
            return _Brush;
        }

        public override void Prepare(Graphics aGraphics, Control aControl)
        {
            // The base Prepare still picks a brush from the TextControl's own state and colors;
            // the assignment below replaces it with the list's choice.
            base.Prepare(aGraphics, aControl);
            _Colors = _DropDownList.Colors;
            _Brushes = new DropDownListBrushes(_Colors);
            TextBrush = SelectDropDownListTextBrush();
        }

        public bool IsEnabled { get { return _DropDownList.ParentEnabled; } }

        public bool IsDisabled { get { return !_DropDownList.ParentEnabled; } }

        public bool IsDisabledSelected { get { return IsDisabled && IsSelected; } }

        public bool IsHotSelected { get { return IsHot && IsSelected; } }

        /// <summary>
        /// Hot follows the controller's label rather than the text control.
        /// </summary>
        public bool IsHot { get { return _DropDownList.Controller.Label.IsHot; } }

        public bool IsFocused { get { return _DropDownList.Focuser.Focused && !_DropDownList.IsDisplayed; } }

        /// <summary>
        /// Selection counts only while the list is not displayed, so the selected colors are
        /// dropped while it is open.
        /// </summary>
        public bool IsSelected { get { return _DropDownList.Controller.Selected && !_DropDownList.IsDisplayed; } }
        
        public bool IsDisplayed { get { return _DropDownList.Controller.IsDisplayed; } }

        DropDownListPainter DropDownListPainter { get { return (DropDownListPainter)_DropDownList.Painter; } }
    }
}
