/*
 * Holds the colour palette for drawing a radio button as nine DownColorState groups: fill, border,
 * text, focus, checked text, bullet, circle, checked circle and circle fill. Each group keeps a
 * colour and a show flag for the normal, hot, disabled and down states, and public properties read
 * or write those slots. Every setter stores its value and then calls TriggerChanged; the hot-state
 * show setters also write ShowHotCounter.Value. The base constructor sets the show flags, the
 * Blue, Homestead and Metallic subclasses then set colours through the setters, and the plain XP
 * subclass copies another palette in instead. RadioButtonBrushes wraps one palette and turns its
 * current colours into new SolidBrush objects on demand.
 */
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Security.Permissions;


namespace quavono
{
	// =====================================================================================
    public class RadioButtonColors : ControlColors
    {
        /// <summary>
        /// Copies all nine groups from another palette into this one, group by group. The argument
        /// is cast to RadioButtonColors, so it must be this class or a subclass. Each field keeps
        /// its own DownColorState object and only receives values through Copy, so the field
        /// references are never shared with the source. No TriggerChanged call is made here, unlike
        /// the property setters.
        /// </summary>
        protected override void InternalCopy(ControlColors aControlColors)
        {
            // An explicit cast, so passing a ControlColors of another kind throws
            // InvalidCastException here. A null argument passes the cast and then fails on the
            // first c._Fill access.
            RadioButtonColors c = (RadioButtonColors)aControlColors;

            // The order of these nine copies does not matter, because each group is independent of
            // the others. A new group added to the class has to be added here too, or copies will
            // silently leave it at this object's old values.
            _Fill.Copy(c._Fill);
            _Border.Copy(c._Border);
            _Text.Copy(c._Text);
            _Focus.Copy(c._Focus);
            _Bullet.Copy(c._Bullet);
            _Circle.Copy(c._Circle);
            _CircleFill.Copy(c._CircleFill);
            _CheckedText.Copy(c._CheckedText);
            _CheckedCircle.Copy(c._CheckedCircle);
        }

        // ----------------------------------------------------
        private DownColorState _Fill;

        /// <summary>
        /// Normal-state background colour. The value is stored first and TriggerChanged is called
        /// afterwards, so anything reacting to the change reads the new colour. Every colour
        /// property in this class follows the same pattern.
        /// </summary>
        public Color Fill
        {
            get { return _Fill.Normal; }
            set { _Fill.Normal = value; TriggerChanged(); }

        }

        public Color HotFill
        {
            get { return _Fill.Hot; }
            set { _Fill.Hot = value; TriggerChanged(); }
        }

        public Color DisabledFill
        {
            get { return _Fill.Disabled; }
            set { _Fill.Disabled = value; TriggerChanged(); }
        }

        public Color DownFill
        {
            get { return _Fill.Down; }
            set { _Fill.Down = value; TriggerChanged(); }
        }

        /// <summary>
        /// Show flags decide whether a state's colour is in use. They are separate from the colour
        /// itself, so a colour can be set while its flag stays false.
        /// </summary>
        public bool ShowFill
        {
            get { return _Fill.ShowNormal; }
            set { _Fill.ShowNormal = value; TriggerChanged(); }
        }
        public bool ShowHotFill
        {
            get { return _Fill.ShowHot; }
            // Besides storing the flag, this setter passes the same bool, true or false, to
            // ShowHotCounter.Value. Every ShowHot setter in this class does this, and no other
            // setter touches ShowHotCounter.
            set { _Fill.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
        }
        public bool ShowDisabledFill
        {
            get { return _Fill.ShowDisabled; }
            set { _Fill.ShowDisabled = value; TriggerChanged(); }
        }
        public bool ShowDownFill
        {
            get { return _Fill.ShowDown; }
            set { _Fill.ShowDown = value; TriggerChanged(); }
        }

        // ----------------------------------------------------
        private DownColorState _Border;

        /// <summary>
        /// The border colours can be set, but the constructor leaves all four ShowBorder flags
        /// false. A border colour therefore stays unused until one of those flags is turned on.
        /// </summary>
        public Color Border
        {
            get { return _Border.Normal; }
            set { _Border.Normal = value; TriggerChanged(); }

        }

        public Color HotBorder
        {
            get { return _Border.Hot; }
            set { _Border.Hot = value; TriggerChanged(); }
        }

        public Color DisabledBorder
        {
            get { return _Border.Disabled; }
            set { _Border.Disabled = value; TriggerChanged(); }
        }

        public Color DownBorder
        {
            get { return _Border.Down; }
            set { _Border.Down = value; TriggerChanged(); }
        }

        public bool ShowBorder
        {
            get { return _Border.ShowNormal; }
            set { _Border.ShowNormal = value; TriggerChanged(); }
        }
        public bool ShowHotBorder
        {
            get { return _Border.ShowHot; }
            // Same as ShowHotFill: the flag goes both into _Border.ShowHot and into
            // ShowHotCounter.Value before TriggerChanged is called.
            set { _Border.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
        }
        public bool ShowDisabledBorder
        {
            get { return _Border.ShowDisabled; }
            set { _Border.ShowDisabled = value; TriggerChanged(); }
        }
        public bool ShowDownBorder
        {
            get { return _Border.ShowDown; }
            set { _Border.ShowDown = value; TriggerChanged(); }
        }

        // ----------------------------------------------------
        private DownColorState _Text;

        public Color Text
        {
            get { return _Text.Normal; }
            set { _Text.Normal = value; TriggerChanged(); }

        }

        public Color HotText
        {
            get { return _Text.Hot; }
            set { _Text.Hot = value; TriggerChanged(); }
        }

        public Color DisabledText
        {
            get { return _Text.Disabled; }
            set { _Text.Disabled = value; TriggerChanged(); }
        }

        public Color DownText
        {
            get { return _Text.Down; }
            set { _Text.Down = value; TriggerChanged(); }
        }

        /// <summary>
        /// By default text is shown in the normal, disabled and hot states, and not in the down
        /// state.
        /// </summary>
        public bool ShowText
        {
            get { return _Text.ShowNormal; }
            set { _Text.ShowNormal = value; TriggerChanged(); }
        }
        public bool ShowHotText
        {
            get { return _Text.ShowHot; }
            set { _Text.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
        }
        public bool ShowDisabledText
        {
            get { return _Text.ShowDisabled; }
            set { _Text.ShowDisabled = value; TriggerChanged(); }
        }
        public bool ShowDownText
        {
            get { return _Text.ShowDown; }
            set { _Text.ShowDown = value; TriggerChanged(); }
        }

        // ----------------------------------------------------
        private DownColorState _Focus;

        /// <summary>
        /// The focus group has only Normal, Hot and Down accessors. Its Disabled colour and flag
        /// can't be set through any property here; they change only when InternalCopy copies the
        /// whole _Focus group.
        /// </summary>
        public Color Focus
        {
            get { return _Focus.Normal; }
            set { _Focus.Normal = value; TriggerChanged(); }

        }

        public Color HotFocus
        {
            get { return _Focus.Hot; }
            set { _Focus.Hot = value; TriggerChanged(); }
        }

        public Color DownFocus
        {
            get { return _Focus.Down; }
            set { _Focus.Down = value; TriggerChanged(); }
        }

        /// <summary>
        /// Defaults to true, and ShowHotFocus also defaults to true; ShowDownFocus defaults to
        /// false.
        /// </summary>
        public bool ShowFocus
        {
            get { return _Focus.ShowNormal; }
            set { _Focus.ShowNormal = value; TriggerChanged(); }
        }
        public bool ShowHotFocus
        {
            get { return _Focus.ShowHot; }
            set { _Focus.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
        }
        public bool ShowDownFocus
        {
            get { return _Focus.ShowDown; }
            set { _Focus.ShowDown = value; TriggerChanged(); }
        }

        // ----------------------------------------------------
        private DownColorState _CheckedText;

        /// <summary>
        /// Separate from Text, so a checked button can use a different label colour in each state.
        /// The constructor shows it in the normal and disabled states only.
        /// </summary>
        public Color CheckedText
        {
            get { return _CheckedText.Normal; }
            set { _CheckedText.Normal = value; TriggerChanged(); }

        }

        public Color HotCheckedText
        {
            get { return _CheckedText.Hot; }
            set { _CheckedText.Hot = value; TriggerChanged(); }
        }

        public Color DisabledCheckedText
        {
            get { return _CheckedText.Disabled; }
            set { _CheckedText.Disabled = value; TriggerChanged(); }
        }

        public Color DownCheckedText
        {
            get { return _CheckedText.Down; }
            set { _CheckedText.Down = value; TriggerChanged(); }
        }

        public bool ShowCheckedText
        {
            get { return _CheckedText.ShowNormal; }
            set { _CheckedText.ShowNormal = value; TriggerChanged(); }
        }
        public bool ShowHotCheckedText
        {
            get { return _CheckedText.ShowHot; }
            set { _CheckedText.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
        }
        public bool ShowDisabledCheckedText
        {
            get { return _CheckedText.ShowDisabled; }
            set { _CheckedText.ShowDisabled = value; TriggerChanged(); }
        }
        public bool ShowDownCheckedText
        {
            get { return _CheckedText.ShowDown; }
            set { _CheckedText.ShowDown = value; TriggerChanged(); }
        }


        // ----------------------------------------------------
        private DownColorState _Bullet;

        /// <summary>
        /// Bullet colours, per state. The constructor shows the bullet in the normal, disabled and
        /// hot states.
        /// </summary>
        public Color Bullet
        {
            get { return _Bullet.Normal; }
            set { _Bullet.Normal = value; TriggerChanged(); }

        }

        public Color HotBullet
        {
            get { return _Bullet.Hot; }
            set { _Bullet.Hot = value; TriggerChanged(); }
        }

        public Color DisabledBullet
        {
            get { return _Bullet.Disabled; }
            set { _Bullet.Disabled = value; TriggerChanged(); }
        }

        public Color DownBullet
        {
            get { return _Bullet.Down; }
            set { _Bullet.Down = value; TriggerChanged(); }
        }

        public bool ShowBullet
        {
            get { return _Bullet.ShowNormal; }
            set { _Bullet.ShowNormal = value; TriggerChanged(); }
        }
        public bool ShowHotBullet
        {
            get { return _Bullet.ShowHot; }
            set { _Bullet.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
        }
        public bool ShowDisabledBullet
        {
            get { return _Bullet.ShowDisabled; }
            set { _Bullet.ShowDisabled = value; TriggerChanged(); }
        }
        public bool ShowDownBullet
        {
            get { return _Bullet.ShowDown; }
            set { _Bullet.ShowDown = value; TriggerChanged(); }
        }

        // ----------------------------------------------------
        private DownColorState _Circle;

        /// <summary>
        /// Outline colour of the circle when it is not checked. CheckedCircle holds the matching
        /// colours for the checked case.
        /// </summary>
        public Color Circle
        {
            get { return _Circle.Normal; }
            set { _Circle.Normal = value; TriggerChanged(); }

        }

        public Color HotCircle
        {
            get { return _Circle.Hot; }
            set { _Circle.Hot = value; TriggerChanged(); }
        }

        public Color DisabledCircle
        {
            get { return _Circle.Disabled; }
            set { _Circle.Disabled = value; TriggerChanged(); }
        }

        public Color DownCircle
        {
            get { return _Circle.Down; }
            set { _Circle.Down = value; TriggerChanged(); }
        }

        public bool ShowCircle
        {
            get { return _Circle.ShowNormal; }
            set { _Circle.ShowNormal = value; TriggerChanged(); }
        }
        public bool ShowHotCircle
        {
            get { return _Circle.ShowHot; }
            set { _Circle.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
        }
        public bool ShowDisabledCircle
        {
            get { return _Circle.ShowDisabled; }
            set { _Circle.ShowDisabled = value; TriggerChanged(); }
        }
        public bool ShowDownCircle
        {
            get { return _Circle.ShowDown; }
            set { _Circle.ShowDown = value; TriggerChanged(); }
        }
        // ----------------------------------------------------
        private DownColorState _CheckedCircle;

        /// <summary>
        /// Circle colour used when the button is checked. Its default show flags are normal and
        /// disabled only, with hot and down off.
        /// </summary>
        public Color CheckedCircle
        {
            get { return _CheckedCircle.Normal; }
            set { _CheckedCircle.Normal = value; TriggerChanged(); }

        }

        public Color HotCheckedCircle
        {
            get { return _CheckedCircle.Hot; }
            set { _CheckedCircle.Hot = value; TriggerChanged(); }
        }

        public Color DisabledCheckedCircle
        {
            get { return _CheckedCircle.Disabled; }
            set { _CheckedCircle.Disabled = value; TriggerChanged(); }
        }

        public Color DownCheckedCircle
        {
            get { return _CheckedCircle.Down; }
            set { _CheckedCircle.Down = value; TriggerChanged(); }
        }

        public bool ShowCheckedCircle
        {
            get { return _CheckedCircle.ShowNormal; }
            set { _CheckedCircle.ShowNormal = value; TriggerChanged(); }
        }
        public bool ShowHotCheckedCircle
        {
            get { return _CheckedCircle.ShowHot; }
            set { _CheckedCircle.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
        }
        public bool ShowDisabledCheckedCircle
        {
            get { return _CheckedCircle.ShowDisabled; }
            set { _CheckedCircle.ShowDisabled = value; TriggerChanged(); }
        }
        public bool ShowDownCheckedCircle
        {
            get { return _CheckedCircle.ShowDown; }
            set { _CheckedCircle.ShowDown = value; TriggerChanged(); }
        }
        // ----------------------------------------------------
        private DownColorState _CircleFill;

        /// <summary>
        /// Colour inside the circle. This is the only group whose ShowDown flag defaults to true,
        /// so it is the only one that uses a down colour out of the box.
        /// </summary>
        public Color CircleFill
        {
            get { return _CircleFill.Normal; }
            set { _CircleFill.Normal = value; TriggerChanged(); }

        }

        public Color HotCircleFill
        {
            get { return _CircleFill.Hot; }
            set { _CircleFill.Hot = value; TriggerChanged(); }
        }

        public Color DisabledCircleFill
        {
            get { return _CircleFill.Disabled; }
            set { _CircleFill.Disabled = value; TriggerChanged(); }
        }

        public Color DownCircleFill
        {
            get { return _CircleFill.Down; }
            set { _CircleFill.Down = value; TriggerChanged(); }
        }

        public bool ShowCircleFill
        {
            get { return _CircleFill.ShowNormal; }
            set { _CircleFill.ShowNormal = value; TriggerChanged(); }
        }
        public bool ShowHotCircleFill
        {
            get { return _CircleFill.ShowHot; }
            set { _CircleFill.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
        }
        public bool ShowDisabledCircleFill
        {
            get { return _CircleFill.ShowDisabled; }
            set { _CircleFill.ShowDisabled = value; TriggerChanged(); }
        }
        public bool ShowDownCircleFill
        {
            get { return _CircleFill.ShowDown; }
            set { _CircleFill.ShowDown = value; TriggerChanged(); }
        }
        // ----------------------------------------------------
        public RadioButtonColors()
        {
            // Create a new DownColorState instance for each member variable.
            _Fill = new DownColorState();
            // _Fill is created just above. Every group must exist before any property is used,
            // because each accessor and InternalCopy dereference the fields without a null check.
            _Border = new DownColorState();
            _Text = new DownColorState();
            _Focus = new DownColorState();
            _CheckedText = new DownColorState();
            _Circle = new DownColorState();
            _CheckedCircle = new DownColorState();
            _CircleFill = new DownColorState();
            _Bullet = new DownColorState();

            // Only the focus colours get a default here, black for the three states the class
            // exposes. Every other colour keeps whatever DownColorState starts with until a
            // subclass or a caller sets it.
            _Focus.Normal = Color.Black;
            _Focus.Hot = Color.Black;
            _Focus.Down = Color.Black;

            // The fields are written directly, not through the properties, so the constructor
            // makes no TriggerChanged calls while setting defaults.
            _Fill.ShowNormal = true;
            _Fill.ShowDisabled = true;
            _Fill.ShowHot = false;
            _Fill.ShowDown = false;

            // All border states are hidden by default; themed subclasses set border colours but
            // leave these flags alone.
            _Border.ShowNormal = false;
            _Border.ShowDisabled = false;
            _Border.ShowHot = false;
            _Border.ShowDown = false;

            _Text.ShowNormal = true;
            _Text.ShowDisabled = true;
            _Text.ShowHot = true;
            _Text.ShowDown = false;

            // Written directly rather than through ShowHotText, so TriggerChanged is not called.
            // The four writes to ShowHotCounter.Value in this constructor all pass true, one after
            // each group whose hot flag is on.
            ShowHotCounter.Value = true;

            // ShowDisabled is not set for the focus group, so it keeps the DownColorState default.
            _Focus.ShowNormal = true;
            _Focus.ShowHot = true;
            _Focus.ShowDown = false;

            ShowHotCounter.Value = true;

            _CheckedText.ShowNormal = true;
            _CheckedText.ShowDisabled = true;
            _CheckedText.ShowHot = false;
            _CheckedText.ShowDown = false;

            _Bullet.ShowNormal = true;
            _Bullet.ShowDisabled = true;
            _Bullet.ShowHot = true;
            _Bullet.ShowDown = false;

            ShowHotCounter.Value = true;

            _Circle.ShowNormal = true;
            _Circle.ShowDisabled = true;
            _Circle.ShowHot = true;
            _Circle.ShowDown = false;

            ShowHotCounter.Value = true;


            _CheckedCircle.ShowNormal = true;
            _CheckedCircle.ShowDisabled = true;
            _CheckedCircle.ShowHot = false;
            _CheckedCircle.ShowDown = false;


            _CircleFill.ShowNormal = true;
            _CircleFill.ShowDisabled = true;
            _CircleFill.ShowHot = false;
            // The down flag is true here only, so pressing the button changes the circle interior
            // and no other group by default.
            _CircleFill.ShowDown = true;


        }
        // ----------------------------------------------------
    } // end RadioButtonColors

	// =====================================================================================
    public class BlueXPThemeRadioButtonColors : RadioButtonColors
    {
        /// <summary>
        /// Runs after the RadioButtonColors constructor, so the show flags set there stay as they
        /// were and only colours change here. Each assignment goes through a public setter, so
        /// TriggerChanged is called once per line, 32 times in all.
        /// </summary>
        public BlueXPThemeRadioButtonColors()
        {
            // All four fill states get the same colour, so the background does not change between
            // states.
            Fill = Color.FromArgb(236, 233, 216);
            DisabledFill = Color.FromArgb(236, 233, 216);
            HotFill = Color.FromArgb(236, 233, 216);
            DownFill = Color.FromArgb(236, 233, 216);

            // Normal and disabled borders share one colour, and hot and down share Navy; the base
            // constructor has all border flags off.
            Border = Color.FromArgb(197, 194, 184);
            DisabledBorder = Color.FromArgb(197, 194, 184);
            HotBorder = Color.Navy;
            DownBorder = Color.Navy;

            // Hot and down text use the accent colour, while normal and disabled text use lighter
            // values.
            Text = Color.FromArgb(172, 168, 153);
            DisabledText = Color.FromArgb(197, 194, 184);
            HotText = Color.Navy;
            DownText = Color.Navy;

            CheckedText = Color.Navy;
            DisabledCheckedText = Color.FromArgb(197, 194, 184);
            HotCheckedText = Color.Navy;
            DownCheckedText = Color.Navy;

            Bullet = Color.Navy;
            DisabledBullet = Color.FromArgb(197, 194, 184);
            HotBullet = Color.Navy;
            DownBullet = Color.Navy;

            Circle = Color.FromArgb(172, 168, 153);
            DisabledCircle = Color.FromArgb(197, 194, 184);
            HotCircle = Color.Navy;
            DownCircle = Color.Navy;

            CheckedCircle = Color.Navy;
            DisabledCheckedCircle = Color.FromArgb(197, 194, 184);
            HotCheckedCircle = Color.Navy;
            DownCheckedCircle = Color.Navy;

            // Normal and hot interiors are white, and disabled and down share one colour. Since
            // ShowDownCircleFill defaults to true, a pressed button draws the down value.
            CircleFill = Color.White;
            DisabledCircleFill = Color.FromArgb(236, 233, 216);
            HotCircleFill = Color.White;
            DownCircleFill = Color.FromArgb(236, 233, 216);
        }
    } // end BlueXPThemeRadioButtonColors

	// =====================================================================================
    public class HomesteadXPThemeRadioButtonColors : RadioButtonColors
    {
        /// <summary>
        /// Same layout as the Blue theme, with Olive and FromArgb(100, 99, 0) as the accent colours
        /// in place of Navy. Fill, normal and disabled values match the Blue theme line for line.
        /// </summary>
        public HomesteadXPThemeRadioButtonColors()
        {
            Fill = Color.FromArgb(236, 233, 216);
            DisabledFill = Color.FromArgb(236, 233, 216);
            HotFill = Color.FromArgb(236, 233, 216);
            DownFill = Color.FromArgb(236, 233, 216);

            Border = Color.FromArgb(197, 194, 184);
            DisabledBorder = Color.FromArgb(197, 194, 184);
            HotBorder = Color.Olive;
            DownBorder = Color.Olive;

            Text = Color.FromArgb(172, 168, 153);
            DisabledText = Color.FromArgb(197, 194, 184);
            // Hot and down text, checked text and bullet all use FromArgb(100, 99, 0), while
            // border and circle accents use Olive.
            HotText = Color.FromArgb(100, 99, 0);
            DownText = Color.FromArgb(100, 99, 0);

            CheckedText = Color.FromArgb(100, 99, 0);
            DisabledCheckedText = Color.FromArgb(197, 194, 184);
            HotCheckedText = Color.FromArgb(100, 99, 0);
            DownCheckedText = Color.FromArgb(100, 99, 0);

            Bullet = Color.FromArgb(100, 99, 0);
            DisabledBullet = Color.FromArgb(197, 194, 184);
            HotBullet = Color.FromArgb(100, 99, 0);
            DownBullet = Color.FromArgb(100, 99, 0);

            Circle = Color.FromArgb(172, 168, 153);
            DisabledCircle = Color.FromArgb(197, 194, 184);
            HotCircle = Color.Olive;
            DownCircle = Color.Olive;

            CheckedCircle = Color.Olive;
            DisabledCheckedCircle = Color.FromArgb(197, 194, 184);
            HotCheckedCircle = Color.Olive;
            DownCheckedCircle = Color.Olive;

            CircleFill = Color.White;
            DisabledCircleFill = Color.FromArgb(236, 233, 216);
            HotCircleFill = Color.White;
            DownCircleFill = Color.FromArgb(236, 233, 216);
        }
    } // end HomesteadXPThemeRadioButtonColors

	// =====================================================================================
    public class MetallicXPThemeRadioButtonColors : RadioButtonColors
    {
        /// <summary>
        /// Same layout again, with Black as the accent and a different base fill. The normal text
        /// and circle use FromArgb(169, 171, 181), and the disabled and down circle fill use
        /// FromArgb(234, 235, 237).
        /// </summary>
        public MetallicXPThemeRadioButtonColors()
        {
            Fill = Color.FromArgb(229, 228, 232);
            DisabledFill = Color.FromArgb(229, 228, 232);
            HotFill = Color.FromArgb(229, 228, 232);
            DownFill = Color.FromArgb(229, 228, 232);

            Border = Color.FromArgb(197, 194, 184);
            DisabledBorder = Color.FromArgb(197, 194, 184);
            // Hot and down borders are black, but like the other themes they are hidden by the
            // base show flags.
            HotBorder = Color.Black;
            DownBorder = Color.Black;

            Text = Color.FromArgb(169, 171, 181);
            DisabledText = Color.FromArgb(197, 194, 184);
            HotText = Color.Black;
            DownText = Color.Black;

            CheckedText = Color.Black;
            DisabledCheckedText = Color.FromArgb(197, 194, 184);
            HotCheckedText = Color.Black;
            DownCheckedText = Color.Black;

            Bullet = Color.Black;
            DisabledBullet = Color.FromArgb(197, 194, 184);
            HotBullet = Color.Black;
            DownBullet = Color.Black;

            Circle = Color.FromArgb(169, 171, 181);
            DisabledCircle = Color.FromArgb(197, 194, 184);
            HotCircle = Color.Black;
            DownCircle = Color.Black;

            CheckedCircle = Color.Black;
            DisabledCheckedCircle = Color.FromArgb(197, 194, 184);
            HotCheckedCircle = Color.Black;
            DownCheckedCircle = Color.Black;

            CircleFill = Color.White;
            DisabledCircleFill = Color.FromArgb(234, 235, 237);
            HotCircleFill = Color.White;
            DownCircleFill = Color.FromArgb(234, 235, 237);
        }
    } //end MetallicXPThemeRadioButtonColors

	// =====================================================================================
    public class XPThemeRadioButtonColors : RadioButtonColors
    {
        /// <summary>
        /// The base constructor sets the default show flags first, then Copy takes in the values of
        /// TackleBox.Colors.XPThemeRadioButtonColors. Anything that palette holds therefore
        /// replaces those defaults.
        /// </summary>
        public XPThemeRadioButtonColors()
        {
            Copy(TackleBox.Colors.XPThemeRadioButtonColors);
        }
        /// <summary>
        /// Copies the same source palette again. This object then reflects whatever
        /// TackleBox.Colors.XPThemeRadioButtonColors holds at the moment of the call, not at
        /// construction time.
        /// </summary>
        public override void SystemColorsChanged()
        {
            Copy(TackleBox.Colors.XPThemeRadioButtonColors);
        }
    }

    // =====================================================================================
    public class RadioButtonBrushes
    {
        /// <summary>
        /// A reference to the palette, not a copy, so later changes to its colours show up in the
        /// next brush requested.
        /// </summary>
        private RadioButtonColors _Colors;

        /// <summary>
        /// No null check is made here; a null palette makes every brush getter throw
        /// NullReferenceException when it is read.
        /// </summary>
        public RadioButtonBrushes(RadioButtonColors aRadioButtonColors)
        {
                _Colors = aRadioButtonColors;
        }

        /// <summary>
        /// Each get builds a new SolidBrush from the palette's current colour, so two reads return
        /// two separate brushes. SolidBrush is IDisposable, and the caller owns and should dispose
        /// each one it gets.
        /// </summary>
        public Brush Fill { get { return new SolidBrush(_Colors.Fill); } }
        public Brush HotFill { get { return new SolidBrush(_Colors.HotFill); } }
        public Brush DisabledFill { get { return new SolidBrush(_Colors.DisabledFill); } }
        public Brush DownFill { get { return new SolidBrush(_Colors.DownFill); } }
        /// <summary>
        /// Brushes are offered for the fill, text, checked text, bullet, circle and circle fill
        /// groups only. The border, focus and checked circle colours have no brush property here.
        /// </summary>
        public Brush Text { get { return new SolidBrush(_Colors.Text); } }
        public Brush HotText { get { return new SolidBrush(_Colors.HotText); } }
        public Brush DisabledText { get { return new SolidBrush(_Colors.DisabledText); } }
        public Brush DownText { get { return new SolidBrush(_Colors.DownText); } }
        public Brush CheckedText { get { return new SolidBrush(_Colors.CheckedText); } }
        public Brush HotCheckedText { get { return new SolidBrush(_Colors.HotCheckedText); } }
        public Brush DisabledCheckedText { get { return new SolidBrush(_Colors.DisabledCheckedText); } }
        public Brush DownCheckedText { get { return new SolidBrush(_Colors.DownCheckedText); } }
        public Brush Bullet { get { return new SolidBrush(_Colors.Bullet); } }
        public Brush HotBullet { get { return new SolidBrush(_Colors.HotBullet); } }
        public Brush DisabledBullet { get { return new SolidBrush(_Colors.DisabledBullet); } }
        public Brush DownBullet { get { return new SolidBrush(_Colors.DownBullet); } }
        public Brush Circle { get { return new SolidBrush(_Colors.Circle); } }
        public Brush HotCircle { get { return new SolidBrush(_Colors.HotCircle); } }
        public Brush DisabledCircle { get { return new SolidBrush(_Colors.DisabledCircle); } }
        public Brush DownCircle { get { return new SolidBrush(_Colors.DownCircle); } }
        /// <summary>
        /// The circle fill brushes follow the same rule: each read builds a new brush from the
        /// palette's colour at that moment.
        /// </summary>
        public Brush CircleFill { get { return new SolidBrush(_Colors.CircleFill); } }
        public Brush HotCircleFill { get { return new SolidBrush(_Colors.HotCircleFill); } }
        public Brush DisabledCircleFill { get { return new SolidBrush(_Colors.DisabledCircleFill); } }
        public Brush DownCircleFill { get { return new SolidBrush(_Colors.DownCircleFill); } }
    }
}
