/*
 * Base for short routines that recalibrate a text box drop-down. Go copies every part from the
 * controller into fields, including the bounds refreshers that the drop-down, text box and popup
 * expose through IBoundsChangedRefresher. It then calls the subclass's Calibrate, which reaches
 * those parts through the read-only properties. A routine can start further routines on the same
 * controller, because each Go call fetches every part again.
 */
namespace quavono
{
    public abstract class TextBoxDropDownBot
    {
        TextBoxDropDownController _Controller;

        TextBoxDropDown _TextBoxDropDown;
        BoundsChangedRefresher _TextBoxDropDownBoundsRefresher;
        
        TextBox _TextBox;
        BoundsChangedRefresher _TextBoxBoundsRefresher;

        ListBox _ListBox;

        DropDownLens _DropDownLens;
        DropDownButton _DropDownButton;

        DropDownPopup _DropDownPopup;
        BoundsChangedRefresher _DropDownPopupBoundsRefresher;

        ControlShadow _Shadow;
        TextBoxDropDownShadowController _ShadowController;

        /// <summary>
        /// The only hook for subclasses. It runs at the end of Go, after all fields are filled;
        /// before Go is called, every property returns null.
        /// </summary>
        protected abstract void Calibrate();

        /// <summary>
        /// The casts go through IBoundsChangedRefresher, so the drop-down, text box and popup must
        /// implement it or Go throws InvalidCastException. Calling Go again on the same instance
        /// replaces every cached part with the controller's current ones and calibrates again.
        /// </summary>
        public void Go(TextBoxDropDownController aController)
        {
            _Controller = aController;

            _TextBoxDropDown = _Controller.TextBoxDropDown;
            _TextBoxDropDownBoundsRefresher = ((IBoundsChangedRefresher)_TextBoxDropDown).Refresher;


            _TextBox = _Controller.TextBox;
            _TextBoxBoundsRefresher = ((IBoundsChangedRefresher)_TextBox).Refresher;

            _ListBox = _Controller.ListBox;

            _DropDownLens = _Controller.DropDownLens;
            _DropDownButton = _Controller.DropDownButton;

            _DropDownPopup = _Controller.Popup;
            _DropDownPopupBoundsRefresher = ((IBoundsChangedRefresher)_DropDownPopup).Refresher;

            _Shadow = _Controller.Shadow;
            _ShadowController = _Controller.ShadowController;

            Calibrate();
        }

        public TextBoxDropDownController Controller
        {
            get
            {
                return _Controller; 
            }
        }

        public TextBox TextBox
        {
            get
            {
                return _TextBox;
            }
        }

        public BoundsChangedRefresher TextBoxBoundsRefresher
        {
            get
            {
                return _TextBoxBoundsRefresher;
            }
        }

        public TextBoxDropDown TextBoxDropDown
        {
            get
            {
                return _TextBoxDropDown;
            }
        }

        public BoundsChangedRefresher TextBoxDropDownBoundsRefresher
        {
            get
            {
                return _TextBoxDropDownBoundsRefresher;
            }
        }

        public ListBox ListBox
        {
            get
            {
                return _ListBox;
            }
        }

        public DropDownLens DropDownLens
        {
            get
            {
                return _DropDownLens;
            }
        }

        public DropDownButton DropDownButton
        {
            get
            {
                return _DropDownButton;
            }
        }

        public DropDownPopup DropDownPopup
        {
            get
            {
                return _DropDownPopup;
            }
        }

        public BoundsChangedRefresher DropDownPopupBoundsRefresher
        {
            get
            {
                return _DropDownPopupBoundsRefresher;
            }
        }

        public ControlShadow Shadow
        {
            get
            {
                return _Shadow;
            }
        }

        public TextBoxDropDownShadowController ShadowController
        {
            get
            {
                return _ShadowController;
            }
        }


    }
}
