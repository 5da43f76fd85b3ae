/*
 * Paints a radio button in three phases: Prepare caches the control, its colors, fresh brush and
 * pen sets, and every rectangle and text position in fields; Paint draws the layers from those
 * fields; Cleanup drops the object references. Each layer picks its look by testing pressed, hot,
 * enabled and disabled in that order and taking the first state whose Show flag is set, and it
 * draws nothing when none matches. The state properties read the control live, so mouse and focus
 * are current at draw time, while geometry and the text brush are fixed when Prepare runs.
 * RadioButtonPens builds the outline and focus pens from the same color set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
    /// <summary>
    /// Holds per-paint state only between Prepare and Cleanup; one instance can serve successive
    /// paints because Prepare reassigns every field that painting reads.
    /// </summary>
    public class RadioButtonPainter : Painter
    {
        private RadioButton      _RadioButton;
        private RadioButtonColors _Colors;
        private RadioButtonBrushes _Brushes;
        private RadioButtonPens _Pens;
        /// <summary>
        /// Chosen once in Prepare by SelectTextBrush; null means the label is not drawn at all.
        /// </summary>
        private System.Drawing.Brush _TextBrush;
        private string _Text;
        private Font _Font;
        private Rectangle _FillRectangle;
        private Rectangle _BorderRectangle;
        private Rectangle _CircleRectangle;
        private Rectangle _BulletRectangle;
        private Rectangle _FocusRectangle;
        /// <summary>
        /// Taken from the control's TextMetric together with _TranslateTransform; PaintText shifts
        /// the origin back by the transform before drawing at this location.
        /// </summary>
        private Point _TextLocation;
        private Size _TextSize;
        private Point _TranslateTransform;
        
        /// <summary>
        /// When a pressed or hot fill is chosen and IsTranslucent reports its color as see-through,
        /// the normal fill is laid down first if ShowFill is set, so the partly transparent color
        /// blends over the normal look rather than over whatever lies behind the control.
        /// </summary>
        protected void PaintFill(System.Drawing.Graphics aGraphics)
        {
            // IsDown requires IsHot, so a pressed control is always hot; testing pressed first
            // keeps the hot fill from replacing it, and with ShowDownFill off the checks fall
            // through to hot, then enabled.
            if (IsDown && _Colors.ShowDownFill)
            {
                if(_Colors.ShowFill &&
                   IsTranslucent(_Colors.DownFill))
                {
                    aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
                }
                aGraphics.FillRectangle(_Brushes.DownFill, _FillRectangle);
            }
            else if (IsHot && _Colors.ShowHotFill)
            {
                if (_Colors.ShowFill &&
                   IsTranslucent(_Colors.HotFill))
                {
                    aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
                }
                aGraphics.FillRectangle(_Brushes.HotFill, _FillRectangle);            
            }
            else if (IsEnabled && _Colors.ShowFill)
            {
                aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
            }
            else if (IsDisabled && _Colors.ShowDisabledFill)
            {
                aGraphics.FillRectangle(_Brushes.DisabledFill, _FillRectangle);
            }
        }
        
        /// <summary>
        /// Strokes one outline with the pen of the first matching state; there is no underlay here
        /// because only a single outline is drawn.
        /// </summary>
        protected void PaintBorder(System.Drawing.Graphics aGraphics)
        {
            if (IsDown && _Colors.ShowDownBorder)
            {
                aGraphics.DrawRectangle(_Pens.DownBorder, _BorderRectangle);
            }
            else if (IsHot && _Colors.ShowHotBorder)
            {
                aGraphics.DrawRectangle(_Pens.HotBorder, _BorderRectangle);
            }
            else if (IsEnabled && _Colors.ShowBorder)
            {
                aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
            }
            else if (IsDisabled && _Colors.ShowDisabledBorder)
            {
                aGraphics.DrawRectangle(_Pens.DisabledBorder, _BorderRectangle);
            }
        }
        
        /// <summary>
        /// Same layering rule as PaintFill, applied to the circle's interior with FillEllipse
        /// before the ring and bullet are drawn over it.
        /// </summary>
        protected void PaintCircleFill(System.Drawing.Graphics aGraphics)
        {
            if (IsDown && _Colors.ShowDownCircleFill)
            {
                if (_Colors.ShowCircleFill &&
                   IsTranslucent(_Colors.DownCircleFill))
                {
                    aGraphics.FillEllipse(_Brushes.CircleFill, _CircleRectangle);
                }
                aGraphics.FillEllipse(_Brushes.DownCircleFill, _CircleRectangle);
            }
            else if (IsHot && _Colors.ShowHotCircleFill)
            {
                if (_Colors.ShowCircleFill &&
                   IsTranslucent(_Colors.HotCircleFill))
                {
                    aGraphics.FillEllipse(_Brushes.CircleFill, _CircleRectangle);
                }
                aGraphics.FillEllipse(_Brushes.HotCircleFill, _CircleRectangle);            
            }
            else if (IsEnabled && _Colors.ShowCircleFill)
            {
                aGraphics.FillEllipse(_Brushes.CircleFill, _CircleRectangle);
            }
            else if (IsDisabled && _Colors.ShowDisabledCircleFill)
            {
                aGraphics.FillEllipse(_Brushes.DisabledCircleFill, _CircleRectangle);
            }
        }
        
        /// <summary>
        /// Ring pens come from two parallel sets, checked and unchecked, so a checked button can
        /// use a different ring color in every state; the state order inside each set matches the
        /// fills.
        /// </summary>
        protected void PaintCircle(System.Drawing.Graphics aGraphics)
        {
            if (_RadioButton.Checked)
            {
                if (IsDown && _Colors.ShowDownCheckedCircle)
                {
                    aGraphics.DrawEllipse(_Pens.DownCheckedCircle, _CircleRectangle);
                }
                else if (IsHot && _Colors.ShowHotCheckedCircle)
                {
                    aGraphics.DrawEllipse(_Pens.HotCheckedCircle, _CircleRectangle);
                }
                else if (IsEnabled && _Colors.ShowCheckedCircle)
                {
                    aGraphics.DrawEllipse(_Pens.CheckedCircle, _CircleRectangle);
                }
                else if (IsDisabled && _Colors.ShowDisabledCheckedCircle)
                {
                    aGraphics.DrawEllipse(_Pens.DisabledCheckedCircle, _CircleRectangle);
                }
            }
            else
            {
                if (IsDown && _Colors.ShowDownCircle)
                {
                    aGraphics.DrawEllipse(_Pens.DownCircle, _CircleRectangle);
                }
                else if (IsHot && _Colors.ShowHotCircle)
                {
                    aGraphics.DrawEllipse(_Pens.HotCircle, _CircleRectangle);
                }
                else if (IsEnabled && _Colors.ShowCircle)
                {
                    aGraphics.DrawEllipse(_Pens.Circle, _CircleRectangle);
                }
                else if (IsDisabled && _Colors.ShowDisabledCircle)
                {
                    aGraphics.DrawEllipse(_Pens.DisabledCircle, _CircleRectangle);
                }
            }
        }
        
        /// <summary>
        /// Paint calls this only for checked buttons; it fills the bullet rectangle that Prepare
        /// shrank from the circle.
        /// </summary>
        protected void PaintBullet(System.Drawing.Graphics aGraphics)
        {
            if (IsDown && _Colors.ShowDownBullet)
            {
                aGraphics.FillEllipse(_Brushes.DownBullet, _BulletRectangle);
            }
            else if (IsHot && _Colors.ShowHotBullet)
            {
                aGraphics.FillEllipse(_Brushes.HotBullet, _BulletRectangle);
            }
            else if (IsEnabled && _Colors.ShowBullet)
            {
                aGraphics.FillEllipse(_Brushes.Bullet, _BulletRectangle);
            }
            else if (IsDisabled && _Colors.ShowDisabledBullet)
            {
                aGraphics.FillEllipse(_Brushes.DisabledBullet, _BulletRectangle);
            }
        }
        
        /// <summary>
        /// Skips the label entirely when Prepare found no text brush.
        /// </summary>
        public void PaintText(System.Drawing.Graphics aGraphics)
        {
            if (_TextBrush != null)
            {
                // Saving before translating and restoring in finally keeps the offset from leaking
                // into PaintFocus, even if DrawString throws.
                System.Drawing.Drawing2D.GraphicsState lState = aGraphics.Save();
                try
                {
                    // The stored offset is negated, so with a transform of (5, 0) and a location
                    // of (20, 3) the text lands at (15, 3) relative to the incoming origin.
                    aGraphics.TranslateTransform((float)-_TranslateTransform.X, (float)-_TranslateTransform.Y);
                    aGraphics.DrawString(_Text, _Font, _TextBrush, _TextLocation.X, _TextLocation.Y);
                }
                finally
                {
                    aGraphics.Restore(lState);
                }
            }

        }
        
        /// <summary>
        /// Draws the dotted frame only while the control has focus; there is no disabled branch, so
        /// a focused control that is neither pressed, hot nor enabled gets no frame.
        /// </summary>
        protected void PaintFocus(System.Drawing.Graphics aGraphics)
        {
            if (IsFocused)
            {
                if (IsDown && _Colors.ShowDownFocus)
                {
                    aGraphics.DrawRectangle(_Pens.DownFocus, _FocusRectangle);
                }
                else if (IsHot && _Colors.ShowHotFocus)
                {
                    aGraphics.DrawRectangle(_Pens.HotFocus, _FocusRectangle);
                }
                else if (IsEnabled && _Colors.ShowFocus)
                {
                    aGraphics.DrawRectangle(_Pens.Focus, _FocusRectangle);
                }
            }
        }

        /// <summary>
        /// Walks the checked or unchecked brush set with the usual state order and returns null
        /// when no Show flag applies, which PaintText treats as no label.
        /// </summary>
        protected System.Drawing.Brush SelectTextBrush()
        {
            Brush lBrush = null;
            if (_RadioButton.Checked)
            {
                if (IsDown && _Colors.ShowDownCheckedText)
                {
                    lBrush = _Brushes.DownCheckedText;
                }
                else if (IsHot && _Colors.ShowHotCheckedText)
                {
                    lBrush = _Brushes.HotCheckedText;
                }
                else if (IsEnabled && _Colors.ShowCheckedText)
                {
                    lBrush = _Brushes.CheckedText;
                }
                else if (IsDisabled && _Colors.ShowDisabledCheckedText)
                {
                    lBrush = _Brushes.DisabledCheckedText;
                }
            }
            else
            {
                if (IsDown && _Colors.ShowDownText)
                {
                    lBrush = _Brushes.DownText;
                }
                else if (IsHot && _Colors.ShowHotText)
                {
                    lBrush = _Brushes.HotText;
                }
                else if (IsEnabled && _Colors.ShowText)
                {
                    lBrush = _Brushes.Text;
                }
                else if (IsDisabled && _Colors.ShowDisabledText)
                {
                    lBrush = _Brushes.DisabledText;
                }
            }
            return lBrush; 
        }

        /// <summary>
        /// The text metric is already in control coordinates (the radio button calibrates it). The
        /// bullet is the circle shrunk by a quarter on each side, so a 12 wide circle gets a 6 wide
        /// bullet; the focus frame sits one pixel outside the text bounds.
        /// </summary>
        public override void Prepare(System.Drawing.Graphics aGraphics, Control aControl)
        {
            // The cast throws InvalidCastException if this painter is handed any other control
            // type.
            _RadioButton = (RadioButton)aControl;
            _Colors = _RadioButton.Colors;
            // Brush and pen sets are rebuilt from the current color set on every Prepare.
            _Brushes = new RadioButtonBrushes(_Colors);
            _Pens = new RadioButtonPens(_Colors);
            _Text = _RadioButton.Text;
            _Font = _RadioButton.Font;
            _FillRectangle = _RadioButton.Bounds.AsZeroBasisRectangle;
            _BorderRectangle = _RadioButton.Bounds.AsZeroBasisDrawRectangle;
            _CircleRectangle = _RadioButton.CircleBounds.AsDrawRectangle;
            // Rectangle is a struct, so this copy can be inflated without touching the circle
            // rectangle.
            _BulletRectangle = _CircleRectangle;
            _BulletRectangle.Inflate(-_CircleRectangle.Width / 4, -_CircleRectangle.Height / 4);
            TextMetric lTextMetric = ((ITextMetric)_RadioButton).TextMetric;
            _TextLocation = lTextMetric.Location;
            _TranslateTransform = lTextMetric.TranslateTransform;
            _FocusRectangle = _RadioButton.TextBounds.AsDrawRectangle;
            _FocusRectangle.Inflate(1, 1);
            // Must stay last: SelectTextBrush reads _RadioButton, _Colors and _Brushes, which are
            // assigned above.
            _TextBrush = SelectTextBrush();
        }

        /// <summary>
        /// Layers go back to front: background, border, circle interior, ring, bullet, label, and
        /// the focus frame last so it sits on top of the text. Prepare must run first because every
        /// step reads fields it sets.
        /// </summary>
        public override void Paint(System.Drawing.Graphics aGraphics, Control aControl)
        {
            PaintFill(aGraphics);
            
            PaintBorder(aGraphics);
            
            PaintCircleFill(aGraphics);
            
            PaintCircle(aGraphics);
            
            // Only the bullet is skipped for unchecked buttons; the ring and the text brush
            // already switch between checked and unchecked sets on their own.
            if (_RadioButton.Checked)
            {
                PaintBullet(aGraphics);
            }
            
            PaintText(aGraphics);
            
            PaintFocus(aGraphics);
        }
        
        /// <summary>
        /// Rectangles and points are structs and keep their last values. After this, Paint or any
        /// state property throws NullReferenceException until Prepare runs again, since they all
        /// dereference _RadioButton.
        /// </summary>
        public override void Cleanup(System.Drawing.Graphics aGraphics, Control aControl)
        {
            _RadioButton = null;
            _Colors      = null;
            _Brushes     = null;
            _Pens        = null;
            _Text        = null;
            _Font        = null;
            _TextBrush   = null;
        }

        public bool IsEnabled
        {
            get
            {
                return _RadioButton.ParentEnabled;
            }
        }

        /// <summary>
        /// Exact negation of IsEnabled, so exactly one of the two holds at any time.
        /// </summary>
        public bool IsDisabled
        {
            get
            {
                return  (!_RadioButton.ParentEnabled);
            }
        }

        public bool IsHot
        {
            get
            {
                return _RadioButton.IsHot;
            }
        }

        /// <summary>
        /// Pressed only while hot, the left button is held, and the last mouse-move point lies
        /// inside the scrolled calculated bounds; dragging the pointer out with the button still
        /// held drops the pressed look.
        /// </summary>
        public bool IsDown
        {
            get
            {
                return _RadioButton.IsHot &&
                       _RadioButton.Mouse.LeftButtonDown &&
                       _RadioButton.CalculatedBounds.Scrolled.Contains(_RadioButton.MouseMovePoint);
            }
        }

        public bool IsFocused
        {
            get
            {
                return _RadioButton.Focused;
            }
        }
        
        /// <summary>
        /// These accessors expose values cached by Prepare; outside a Prepare and Cleanup pair they
        /// return null references or the previous paint's geometry.
        /// </summary>
        public RadioButton RadioButton
        {
            get
            {
                return _RadioButton;
            }
        }

        public RadioButtonColors Colors
        {
            get
            {
                return _Colors;
            }
        }

        public Font Font
        {
            get
            {
                return _Font;
            }
        }

        public string Text
        {
            get
            {
                return _Text;
            }
        }

        public RadioButtonBrushes PainterBrushes
        {
            get
            {
                return _Brushes;
            }
        }

        public RadioButtonPens PainterPens
        {
            get
            {
                return _Pens;
            }
        }

        public Rectangle FillRectangle
        {
            get
            {
                return _FillRectangle;
            }
        }
        
        public Rectangle BorderRectangle
        {
            get
            {
                return _BorderRectangle;
            }
        }
        
        public Rectangle CircleRectangle
        {
            get
            {
                return _CircleRectangle;
            }
        }
        
        public Rectangle BulletRectangle
        {
            get
            {
                return _BulletRectangle;
            }
        }

        public System.Drawing.Brush TextBrush
        {
            get
            {
                return _TextBrush;
            }
        }

        public Point TextLocation
        {
            get
            {
                return _TextLocation;
            }
        }

        public Point TranslateTransform
        {
            get
            {
                return _TranslateTransform;
            }
        }

        public Rectangle FocusRectangle
        {
            get
            {
                return _FocusRectangle;
            }
        }
    }

    /// <summary>
    /// Builds pens on demand: every getter returns a new Pen with the color current at that moment,
    /// so later color changes are picked up and no pen object is shared between callers.
    /// </summary>
    public class RadioButtonPens
    {
        private RadioButtonColors _Colors;

        public RadioButtonPens(RadioButtonColors aRadioButtonColors)
        {
            _Colors = aRadioButtonColors;
        }
		
        public Pen Border
        {
            get
            {
                return new Pen(_Colors.Border);
            }
        }
        
        public Pen HotBorder
        {
            get
            {
                return new Pen(_Colors.HotBorder);
            }
        }
        
        public Pen DisabledBorder
        {
            get
            {
                return new Pen(_Colors.DisabledBorder);
            }
        }
        
        public Pen DownBorder
        {
            get
            {
                return new Pen(_Colors.DownBorder);
            }
        }
        
        public Pen Bullet
        {
            get
            {
                return new Pen(_Colors.Bullet);
            }
        }
        
        public Pen HotBullet
        {
            get
            {
                return new Pen(_Colors.HotBullet);
            }
        }
        
        public Pen DisabledBullet
        {
            get
            {
                return new Pen(_Colors.DisabledBullet);
            }
        }
        
        public Pen DownBullet
        {
            get
            {
                return new Pen(_Colors.DownBullet);
            }
        }
        
        public Pen Circle
        {
            get
            {
                return new Pen(_Colors.Circle);
            }
        }
        
        public Pen HotCircle
        {
            get
            {
                return new Pen(_Colors.HotCircle);
            }
        }
        
        public Pen DisabledCircle
        {
            get
            {
                return new Pen(_Colors.DisabledCircle);
            }
        }
        
        public Pen DownCircle
        {
            get
            {
                return new Pen(_Colors.DownCircle);
            }
        }
        
        public Pen CheckedCircle
        {
            get
            {
                return new Pen(_Colors.CheckedCircle);
            }
        }
        
        public Pen HotCheckedCircle
        {
            get
            {
                return new Pen(_Colors.HotCheckedCircle);
            }
        }
        
        public Pen DisabledCheckedCircle
        {
            get
            {
                return new Pen(_Colors.DisabledCheckedCircle);
            }
        }
        
        public Pen DownCheckedCircle
        {
            get
            {
                return new Pen(_Colors.DownCheckedCircle);
            }
        }
        
        /// <summary>
        /// The three focus pens differ only in color; each is dotted, and the dash offset of 2
        /// shifts where the dot pattern starts along the frame.
        /// </summary>
        public Pen Focus
        {
            get
            {
                Pen lFocus = new Pen(_Colors.Focus);
                lFocus.DashOffset = 2;
                lFocus.DashStyle = DashStyle.Dot;
                return lFocus;
            }
        }
        
        public Pen HotFocus
        {
            get
            {
                Pen lFocus = new Pen(_Colors.HotFocus);
                lFocus.DashOffset = 2;
                lFocus.DashStyle = DashStyle.Dot;
                return lFocus;
            }
        }
        
        public Pen DownFocus
        {
            get
            {
                Pen lFocus = new Pen(_Colors.DownFocus);
                lFocus.DashOffset = 2;
                lFocus.DashStyle = DashStyle.Dot;
                return lFocus;
            }
        }
    }
}
