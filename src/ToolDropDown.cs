/*
 * A composite control made of a ToolButton and a DropDownButton side by side, a DropDownLens laid
 * over both, and a popup with a shadow that a ToolDropDownTrigger shows and hides. The constructor
 * sizes the control so the two buttons share one border column. It wires the popup's show and hide
 * events so the tool button and lens reflect the open state, and keeps the lens line colour
 * matched to the popup border. Subclasses react to image changes through SetImage, which the Image
 * setter calls after passing the image to the tool button.
 */
using System.Drawing;

namespace quavono
{
    public class ToolDropDown : Control, IChildren
    {
        private AnchorLink _AnchorLink;

        private Children _Children;
        private ToolButton _ToolButton;
        private DropDownButton _DropDownButton;
        private DropDownLens _DropDownLens;
        private ToolDropDownPopup _Popup;
        private ToolDropDownTrigger _Trigger;
        private ControlShadow _Shadow;


        public ToolDropDown()
            : base()
        {
            _AnchorLink = new AnchorLink(this);

            // The -1 accounts for the single pixel column the two buttons share.
            Bounds.Width = TackleBox.Sizes.ToolButtonWidth + TackleBox.Sizes.DropDownButtonWidth - 1;
            Bounds.Height = TackleBox.Sizes.ToolButtonHeight;

            _Children = new Children(this);

            _DropDownButton = new DropDownButton();
            _DropDownButton.Parent = this;

            _ToolButton = new ToolButton();
            _ToolButton.Parent = this;

            // Puts the drop-down button's left edge on the tool button's last column, so their
            // borders overlap.
            _DropDownButton.Bounds.Left = _ToolButton.Bounds.Right - 1;

            _DropDownLens = new DropDownLens(_ToolButton, _DropDownButton);
            _DropDownLens.Parent = this;
            // The lens covers the whole control so it can draw across both buttons.
            _DropDownLens.Bounds.Size = Bounds.Size;
            _DropDownLens.Painter = new DropDownLensPainter();


            _Popup = new ToolDropDownPopup(this);
            // A default size; subclasses such as ColorDropDown replace it with their content's
            // size.
            _Popup.Bounds.Size = new Size(100, 100);
            _Popup.Cycle.BeforeShow += new PopupBeforeShowDelegate(PopupBeforeShowHandler);
            _Popup.Cycle.AfterHide += new PopupAfterHideDelegate(PopupAfterHideHandler);
            _Popup.Colors.Changed += new ControlColorsChangedDelegate(MenuPopupColorsChangedHandler);


            _Shadow = new ControlShadow(this);

            // The trigger receives the popup and both buttons and performs the actual showing and
            // hiding for ShowPopup and HidePopup.
            _Trigger = new ToolDropDownTrigger(this, _Popup, _DropDownButton, _ToolButton);

            // Sets the initial colour here; MenuPopupColorsChangedHandler keeps it matched
            // afterwards.
            _DropDownLens.DisplayedLineColor = _Popup.Colors.Border;

            Colorizer.Colors = TackleBox.Colors.XPThemeToolDropDownColors;
            VisibleRefresher.Enabled = true;
        }

        /// <summary>
        /// A hook that does nothing here; the Image setter calls it after the tool button already
        /// holds the new image.
        /// </summary>
        protected virtual void SetImage(Image aImage)
        {

        }

        void PopupBeforeShowHandler(Popup aPopup)
        {
            // Marks the tool button as displayed while the popup is open; PopupAfterHideHandler
            // clears the mark.
            _ToolButton.Displayed = true;
            _DropDownLens.BeforeDropDownList(aPopup);
        }

        private void PopupAfterHideHandler(Popup aPopup)
        {
            _ToolButton.Displayed = false;
            _DropDownLens.AfterDropDownList();
        }

        private void MenuPopupColorsChangedHandler()
        {
            _DropDownLens.DisplayedLineColor = _Popup.Colors.Border;
        }


        public void ShowPopup()
        {
            _Trigger.Show();
        }

        public void HidePopup()
        {
            _Trigger.Hide();
        }

        public override void Copy(Control aSource)
        {
            base.Copy(aSource);
            ToolDropDown tSource = (ToolDropDown)aSource;
            // Beyond the base copy, only the anchor settings are taken from the source.
            _AnchorLink.Copy(tSource._AnchorLink);
        }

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


        public Children Children
        {
            get
            {
                return _Children;
            }
        }

        public ToolDropDownColors Colors
        {
            get
            {
                return (ToolDropDownColors)Colorizer.Colors;
            }
            set
            {
                Colorizer.Colors = value;
            }
        }

        public ControlCollection Controls
        {
            get
            {
                return _Children.Controls;
            }
        }

        public DropDownButton DropDownButton
        {
            get
            {
                return _DropDownButton;
            }
        }

        public bool IsDisplayed
        {
            get
            {
                // Reflects the popup's own state, not a flag kept by this control.
                return _Popup.IsDisplayed;
            }
        }

        public Image Image
        {
            get
            {
                return _ToolButton.Image;
            }
            set
            {
                _ToolButton.Image = value;
                SetImage(value);
            }
        }

        public ToolDropDownPopup Popup
        {
            get
            {
                return _Popup;
            }
        }

        public ControlShadow Shadow
        {
            get
            {
                return _Shadow;
            }
        }

        public ToolButton ToolButton
        {
            get
            {
                return _ToolButton;
            }
        }

        Children IChildren.Children
        {
            get
            {
                return _Children;
            }
        }
    }
}
