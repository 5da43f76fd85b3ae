/*
 * Holds scroll bar colors as four hot-aware color states, for the runner, runner accent, runner
 * margin and stop, exposed as plain color and flag properties whose setters raise the change
 * notification after each write. Apply routes a control to an overload for its orientation; those
 * base overloads do nothing. The theme subclasses override Apply to give the end buttons and thumb
 * fresh theme-specific color objects, and their constructors set preset colors through the public
 * setters, so each assignment also raises the notification.
 */
namespace quavono
{
    public class ScrollBarColors : ControlColors
    {
        /// <summary>
        /// Each state keeps Normal, Disabled and Hot colors plus a ShowHot flag; only the stop
        /// exposes its hot values through this class.
        /// </summary>
        private HotColorState _Runner;

        private HotColorState _RunnerAccent;

        private HotColorState _RunnerMargin;

        private HotColorState _Stop;
        
        /// <summary>
        /// All four states are created here, so InternalCopy and every setter can rely on non-null
        /// instances.
        /// </summary>
        public ScrollBarColors()
        {
            _Runner       = new HotColorState();
            _RunnerAccent = new HotColorState();
            _RunnerMargin = new HotColorState();
            _Stop         = new HotColorState();
        }
        
        /// <summary>
        /// The cast throws InvalidCastException when the source is not a ScrollBarColors. Values
        /// are copied into this object's own state instances, so the two color sets keep separate
        /// state objects afterwards.
        /// </summary>
        protected override void InternalCopy(ControlColors aControlColors)
        {
            ScrollBarColors lScrollBarColors  = (ScrollBarColors) aControlColors;
             _Runner.Copy(lScrollBarColors._Runner);
             _RunnerAccent.Copy(lScrollBarColors._RunnerAccent);
             _RunnerMargin.Copy(lScrollBarColors._RunnerMargin);
             _Stop.Copy(lScrollBarColors._Stop);
        }
        
        /// <summary>
        /// Anything that is not a VerticalScrollBar is cast to HorizontalScrollBar, so passing
        /// another control type throws InvalidCastException.
        /// </summary>
        public override void Apply(Control aControl)
        {
            if (aControl is VerticalScrollBar)
            {
                Apply((VerticalScrollBar) aControl);
                return;
            }
            Apply((HorizontalScrollBar) aControl);
        }
        
        /// <summary>
        /// Both orientation overloads are empty hooks; the theme subclasses here override the
        /// Control overload, so their Apply never reaches these.
        /// </summary>
        public virtual void Apply(VerticalScrollBar aVerticalScrollBar)
        {

        }
        
        public virtual void Apply(HorizontalScrollBar aHorizontalScrollBar)
        {

        }
        
        /// <summary>
        /// Each setter writes one slot of its state and then raises the change; the Disabled
        /// variants below write the Disabled slot the same way.
        /// </summary>
        public System.Drawing.Color Runner
        {
            get
            {
                return _Runner.Normal;
            }

            set
            {
                _Runner.Normal = value;
                TriggerChanged();
            }
        }

        public System.Drawing.Color DisabledRunner
        {
            get
            {
                return _Runner.Disabled;
            }

            set
            {
                _Runner.Disabled = value;
                TriggerChanged();
            }
        }

        public System.Drawing.Color RunnerAccent
        {
            get
            {
                return _RunnerAccent.Normal;
            }

            set
            {
                _RunnerAccent.Normal = value;
                TriggerChanged();
            }
        }

        public System.Drawing.Color DisabledRunnerAccent
        {
            get
            {
                return _RunnerAccent.Disabled;
            }

            set
            {
                _RunnerAccent.Disabled = value;
                TriggerChanged();
            }
        }

        public System.Drawing.Color RunnerMargin
        {
            get
            {
                return _RunnerMargin.Normal;
            }

            set
            {
                _RunnerMargin.Normal = value;
                TriggerChanged();
            }
        }

        public System.Drawing.Color DisabledRunnerMargin
        {
            get
            {
                return _RunnerMargin.Disabled;
            }

            set
            {
                _RunnerMargin.Disabled = value;
                TriggerChanged();
            }
        }

        public System.Drawing.Color Stop
        {
            get
            {
                return _Stop.Normal;
            }
            set
            {
                _Stop.Normal = value;
                TriggerChanged();
            }
        }

        public System.Drawing.Color DisabledStop
        {
            get
            {
                return _Stop.Disabled;
            }

            set
            {
                _Stop.Disabled = value;
                TriggerChanged();
            }
        }

        public System.Drawing.Color HotStop
        {
            get
            {
                return _Stop.Hot;
            }

            set
            {
                 _Stop.Hot = value;
                 TriggerChanged();
            }
        }
    
        /// <summary>
        /// Besides storing the flag, the value is also passed to ShowHotCounter.Value before the
        /// change is raised.
        /// </summary>
        public bool ShowHotStop
        {
            get
            {
                return _Stop.ShowHot;
            }

            set
            {
                _Stop.ShowHot = value;
                ShowHotCounter.Value = value; 

                TriggerChanged();
            }
        }
    }
    
    /// <summary>
    /// Preset theme: the runner and runner accent share one color, and the constructor sets HotStop
    /// but leaves ShowHotStop as it was.
    /// </summary>
    public class BlueXPThemeScrollBarColors : ScrollBarColors
    {
        public BlueXPThemeScrollBarColors()
        {
            Runner        = System.Drawing.Color.FromArgb(230, 238, 252);
            RunnerAccent  = System.Drawing.Color.FromArgb(230, 238, 252);
            RunnerMargin  = System.Drawing.Color.FromArgb(255, 255, 255);
            Stop          = System.Drawing.Color.FromArgb(160, 181, 211);
            HotStop       = System.Drawing.Color.Navy;
        }

        /// <summary>
        /// Replaces the base dispatch: each end button and the thumb get their own new color
        /// object, so the parts never share one instance, and a control of neither scroll bar type
        /// is left untouched.
        /// </summary>
        public override void Apply(Control aControl)
        {
            if (aControl is VerticalScrollBar)
            {
                VerticalScrollBar lVerticalScrollBar = (VerticalScrollBar) aControl;
                lVerticalScrollBar.TopButton.Colors    = new BlueXPThemeScrollButtonColors();
                lVerticalScrollBar.BottomButton.Colors = new BlueXPThemeScrollButtonColors();
                lVerticalScrollBar.Thumb.Colors        = new BlueXPThemeScrollThumbColors();
                return;
            }
            
            if (aControl is HorizontalScrollBar)
            {
                HorizontalScrollBar lHorizontalScrollBar = (HorizontalScrollBar) aControl;
                lHorizontalScrollBar.LeftButton.Colors  = new BlueXPThemeScrollButtonColors();
                lHorizontalScrollBar.RightButton.Colors = new BlueXPThemeScrollButtonColors();
                lHorizontalScrollBar.Thumb.Colors       = new BlueXPThemeScrollThumbColors();
            }
        }
    }

    /// <summary>
    /// Same pattern as BlueXPThemeScrollBarColors, with its own colors and part color classes.
    /// </summary>
    public class HomesteadXPThemeScrollBarColors : ScrollBarColors
    {
        public HomesteadXPThemeScrollBarColors()
        {
            Runner          = System.Drawing.Color.FromArgb(229, 240, 208);
            RunnerAccent    = System.Drawing.Color.FromArgb(229, 240, 208);
            RunnerMargin    = System.Drawing.Color.FromArgb(252, 252, 249);
            Stop            = System.Drawing.Color.FromArgb(177, 194, 144);
            HotStop         = System.Drawing.Color.Olive;
        }

        public override void Apply(Control aControl)
        {
            if (aControl is VerticalScrollBar)
            {
                VerticalScrollBar lVerticalScrollBar = (VerticalScrollBar) aControl;
                lVerticalScrollBar.TopButton.Colors    = new HomesteadXPThemeScrollButtonColors();
                lVerticalScrollBar.BottomButton.Colors = new HomesteadXPThemeScrollButtonColors();
                lVerticalScrollBar.Thumb.Colors        = new HomesteadXPThemeScrollThumbColors();
                return;
            }

            if (aControl is HorizontalScrollBar)
            {
                HorizontalScrollBar lHorizontalScrollBar = (HorizontalScrollBar) aControl;
                lHorizontalScrollBar.LeftButton.Colors  = new HomesteadXPThemeScrollButtonColors();
                lHorizontalScrollBar.RightButton.Colors = new HomesteadXPThemeScrollButtonColors();
                lHorizontalScrollBar.Thumb.Colors       = new HomesteadXPThemeScrollThumbColors();
            }
        }
    }

    /// <summary>
    /// Same pattern again with its own colors; here the runner margin is plain white, and each part
    /// gets a new color object in Apply.
    /// </summary>
    public class MetallicXPThemeScrollBarColors : ScrollBarColors
    {
        public MetallicXPThemeScrollBarColors()
        {
            Runner      = System.Drawing.Color.FromArgb(249, 249, 251);
            RunnerAccent= System.Drawing.Color.FromArgb(249, 249, 251);
            RunnerMargin= System.Drawing.Color.FromArgb(255, 255, 255);
            Stop        = System.Drawing.Color.FromArgb(194, 197, 212);
            HotStop     = System.Drawing.Color.Black;
        }

        public override void Apply(Control aControl)
        {
            if (aControl is VerticalScrollBar)
            {
                VerticalScrollBar   lVerticalScrollBar   = (VerticalScrollBar) aControl;
                lVerticalScrollBar.TopButton.Colors    = new MetallicXPThemeScrollButtonColors();
                lVerticalScrollBar.BottomButton.Colors = new MetallicXPThemeScrollButtonColors();
                lVerticalScrollBar.Thumb.Colors        = new MetallicXPThemeScrollThumbColors();
                return;
            }
            
            if (aControl is HorizontalScrollBar)
            {
                HorizontalScrollBar lHorizontalScrollBar = (HorizontalScrollBar) aControl;
                lHorizontalScrollBar.LeftButton.Colors  = new MetallicXPThemeScrollButtonColors();
                lHorizontalScrollBar.RightButton.Colors = new MetallicXPThemeScrollButtonColors();
                lHorizontalScrollBar.Thumb.Colors       = new MetallicXPThemeScrollThumbColors();
            }
        }
    }
}
