/*
 * A check box control that lays out a check glyph area and an optional text area, sizes its own
 * Bounds to cover both, and cycles a checked or mixed state on each click. The constructor builds
 * both inner Bounds objects, subscribes to their Changed events and then calls Calibrate, which
 * places the text metric and recomputes the control size. The _SettingBounds flag makes the bounds
 * handlers skip Calibrate while a calibration is already running. Clicks arrive through
 * Clicker.Cycle.Click and follow a two-state or three-state cycle depending on _Mixable, and every
 * change refreshes and raises CheckedChanged. The Text and Font setters remeasure the text before
 * recalibrating.
 */
using System.Drawing;

namespace quavono
{
    public delegate void CheckedChangedDelegate(CheckBox aCheckBox);

    public class CheckBox : Control, IFocuser, ITextMetric
    {
        private AnchorLink _AnchorLink;
        private Font _Font;
        private string _Text;
        private TextMetric _TextMetric;
        private bool _Checked;
        /// <summary>
        /// True only while the glyph shows the mixed state; every path that sets it to true also
        /// sets _Checked to true.
        /// </summary>
        private bool _Mixed;
        /// <summary>
        /// Chooses the three-state click cycle; set and cleared only through the Mixed setter.
        /// </summary>
        private bool _Mixable;
        private Bounds _CheckBoxBounds;
        private Bounds _TextBounds;
        /// <summary>
        /// True only while Calibrate runs, so a bounds change raised during calibration does not
        /// start another one.
        /// </summary>
        private bool _SettingBounds;
        private Focuser _Focuser;
        private object _Data;

        private CheckedChangedDelegate _CheckedChangedDelegate;

        public CheckBox()
        {
            _AnchorLink = new AnchorLink(this);
            _Font = TackleBox.Fonts.Font;
            _Text = string.Empty;
            // Measures the empty string so _TextMetric holds a value before Text or Font is ever
            // set.
            _TextMetric = TextRuler.Measure(_Text,_Font);

            _CheckBoxBounds = new Bounds();
            // The glyph is inset from the control's top-left corner by the margin on both axes.
            _CheckBoxBounds.Location = new Point(TackleBox.Sizes.CheckBoxMargin, TackleBox.Sizes.CheckBoxMargin);
            _CheckBoxBounds.Size = new Size(TackleBox.Sizes.CheckBoxWidth,TackleBox.Sizes.CheckBoxHeight);
            _CheckBoxBounds.Changed += new BoundsChangedDelegate(CheckBoxBoundsChangedHandler);

            _TextBounds = new Bounds();
            // Only the location is fixed here; the text bounds get their size when Text or Font is
            // set.
            _TextBounds.Location = new Point(TackleBox.Sizes.CheckBoxTextLeft, TackleBox.Sizes.CheckBoxTextTop);
            _TextBounds.Changed += new BoundsChangedDelegate(TextBoundsChangedHandler);

            Colorizer.Colors = new XPThemeCheckBoxColors();
            _Focuser = new ControlFocuser(this);
            _Focuser.FocusController = new CheckBoxFocusController(this);
            Clicker.Cycle.Click += new ClickDelegate(ClickerClickHandler);

            // Gives the control its initial size from the glyph bounds alone, because the text is
            // still empty.
            Calibrate();
            AutoRefresh = true;
        }


        private void TextBoundsChangedHandler(Bounds aBounds)
        {
            if (!_SettingBounds)
            {
                Calibrate();
            }
        }

        private void CheckBoxBoundsChangedHandler(Bounds aBounds)
        {
            if (!_SettingBounds)
            {
                Calibrate();
            }
        }

        /// <summary>
        /// Recomputes the control size as the union of the glyph and text rectangles, each grown by
        /// the margin. Example: with margin 2 and a 13x13 glyph at (2,2) and no text, the grown
        /// glyph is (2,2,15,15), and its union with Rectangle.Empty at the origin is (0,0,17,17). X
        /// is then 0, so Size becomes 17x17.
        /// </summary>
        private void Calibrate()
        {
            _SettingBounds = true;
            try
            {
                Rectangle tTextRectangle = Rectangle.Empty;
                int tLeft, tTop;

                // With empty text, tTextRectangle stays Rectangle.Empty, which still pulls the
                // union to the origin.
                if (_Text != string.Empty)
                {
                    tTextRectangle = _TextBounds.AsRectangle;
                    tTextRectangle.Width += TackleBox.Sizes.CheckBoxMargin;
                    tTextRectangle.Height += TackleBox.Sizes.CheckBoxMargin;
                    // Align positions the metric inside the text bounds' size, giving a location
                    // relative to those bounds.
                    TextRuler.Align(_TextBounds.Size, _TextMetric, StandardTextAlignments.LeftCenter);
                    // Adds the text rectangle's location, which is the unchanged _TextBounds
                    // location, to turn the aligned position into control coordinates.
                    tLeft = _TextMetric.Location.X + tTextRectangle.Location.X;
                    tTop = _TextMetric.Location.Y + tTextRectangle.Location.Y;
                    _TextMetric.Location = new Point(tLeft, tTop);
                }

                Rectangle tBoundsRectangle = _CheckBoxBounds.AsRectangle;
                tBoundsRectangle.Height += TackleBox.Sizes.CheckBoxMargin; ;
                tBoundsRectangle.Width += TackleBox.Sizes.CheckBoxMargin; ;

                Rectangle tRectangle = Rectangle.Union(tBoundsRectangle, tTextRectangle);
                // When the union starts right of or below the origin, the width or height is
                // extended by that offset so the size reaches from the origin to the far edge.
                if (tRectangle.X > 0)
                {
                    tRectangle.Width += tRectangle.X;
                }
                if (tRectangle.Y > 0)
                {
                    tRectangle.Height += tRectangle.Y;
                }
                // Only the size of the control's own Bounds changes; its location is kept.
                Bounds.Size = tRectangle.Size;
            }
            finally
            {
                _SettingBounds = false;
            }
        }

        public override void Copy(Control aSource)
        {
            base.Copy(aSource);
            // Only the checked state and the glyph bounds come from the source; text, font and the
            // mixed flags stay as they were.
            CheckBox tSource = (CheckBox)aSource;
            _Checked = tSource._Checked;
            _CheckBoxBounds.Copy(tSource._CheckBoxBounds);
        }


        /// <summary>
        /// In mixable mode the cycle is unchecked, then mixed (checked and mixed), then checked,
        /// then unchecked again; otherwise each click toggles _Checked. It raises CheckedChanged
        /// but not the general Changed event.
        /// </summary>
        private void ClickerClickHandler(Control aControl)
        {

            if (_Mixed)
            {
                _Mixed = false;
                _Checked = true;
            }
            else if (_Mixable)
            {
                if (_Checked)
                {
                    _Checked = false;
                }
                else
                {
                    _Mixed = true;
                    _Checked = true;
                }
            }
            else
            {
                _Checked = !_Checked;
            }
            Refresh();
            TriggerCheckedChanged();
        }

        /// <summary>
        /// Repaints so the glyph can show its pressed or hot look.
        /// </summary>
        public override void MouseDown()
        {
            Refresh();
        }

        public override void MouseMove()
        {
            Refresh();
        }

        public override void MouseUp()
        {
            // Repaints only on a release outside Bounds; a state change from a click refreshes in
            // ClickerClickHandler.
            if (!Bounds.Contains(MouseUpPoint))
            {
                Refresh();
            }
        }


        public Bounds CheckBoxBounds
        {
            get
            {
                return _CheckBoxBounds; ;
            }
        }

        public bool Checked
        {
            get
            {
                return _Checked;
            }
            // Clearing Checked also clears Mixed, but setting it to true leaves Mixed as it was.
            // Both events fire even when the value does not change.
            set
            {
                _Checked = value;
                if (!_Checked)
                {
                    _Mixed = false;
                }
                Refresh();
                TriggerCheckedChanged();
                TriggerChanged();
            }
        }

        public CheckBoxColors Colors
        {
            get
            {
                return (CheckBoxColors)Colorizer.Colors;
            }
            set
            {
                Colorizer.Colors = value;
            }
        }

        public object Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
            }

        }

        public Focuser Focuser
        {
            get
            {
                return _Focuser;
            }
        }

        Focuser IFocuser.Focuser
        {
            get
            {
                return _Focuser;
            }
        }

        public Font Font
        {
            get
            {
                return _Font;
            }
            set
            {
                _Font = value;
                _TextMetric = TextRuler.Measure(_Text, _Font);
                _TextBounds.Size = _TextMetric.Size;
                Calibrate();
            }
        }

        public bool Mixed
        {
            get
            {
                return _Mixed;
            }
            // Mixed set to true forces Checked and the three-state cycle. Set to false, it returns
            // to the two-state toggle and leaves Checked unchanged. It raises no CheckedChanged.
            set
            {
                _Mixed = value;
                if (_Mixed)
                {
                    _Mixable = true;
                    _Checked = true;
                }
                else
                {
                    _Mixable = false;
                }
                Refresh();
                TriggerChanged();
            }
        }

        /// <summary>
        /// Hides the base member and returns the shifter of this control's own AnchorLink.
        /// </summary>
        public new Shifter Shifter
        {
            get
            {
                return _AnchorLink.Shifter;
            }
        }

        public new WidthStretcher Stretcher
        {
            get
            {
                return _AnchorLink.WidthStretcher;
            }
        }


        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
                _TextMetric = TextRuler.Measure(_Text, _Font);
                // Resizes the text bounds to the new measurement before Calibrate reads them.
                _TextBounds.Size = _TextMetric.Size;
                Calibrate();
                TriggerChanged();
            }
        }

        public Bounds TextBounds
        {
            get
            {
                return _TextBounds;
            }
        }


        protected void TriggerCheckedChanged()
        {
            // Does nothing when no handler is subscribed.
            if (_CheckedChangedDelegate != null)
            {
                _CheckedChangedDelegate(this);
            }
        }

        public event CheckedChangedDelegate CheckedChanged
        {
            add
            {
                _CheckedChangedDelegate = (CheckedChangedDelegate)Delegator.Add(_CheckedChangedDelegate, value);
            }
            remove
            {
                _CheckedChangedDelegate = (CheckedChangedDelegate)Delegator.Remove(_CheckedChangedDelegate, value);
            }
        }

        TextMetric ITextMetric.TextMetric
        {
            get
            {
                return _TextMetric;
            }
        }
    }
}
