/*
 * A tool drop-down whose popup holds a ColorPicker bound to a ColorModel, and whose button image
 * carries a strip showing the current colour. Picking a colour hides the popup, redraws the strip
 * on the button's Normal and Hot generated images, and raises ColorSelected with the model's
 * colour and no-colour flag. Clicking the tool button raises ColorSelected again with the current
 * selection. Choosing more colours opens a standard ColorDialog, adds the result to the model's
 * custom row and resizes the popup. Replacing ColorModel rebuilds the picker for the new model.
 */
using System.Drawing;


namespace quavono
{
    public delegate void ColorDropDownColorSelectedDelegate(ColorDropDown aColorDropDown,Color aColor,bool anIsNoColor);


    public class ColorDropDown : ToolDropDown
    {
        private ColorPicker _ColorPicker;
        private ColorModel _Model;

        private System.Windows.Forms.ColorDialog _ColorDialog;

        private ColorDropDownColorSelectedDelegate _ColorSelectedDelegate;

        public ColorDropDown()
            : base()
        {
            ToolButton.Colors.Changed += new ControlColorsChangedDelegate(ToolButtonColorsChangedHandler);
            ToolButton.Click += new ToolButtonClickDelegate(ToolButtonClickHandler);

            _ColorDialog = new System.Windows.Forms.ColorDialog();
            // FullOpen shows the dialog's custom colour section straight away.
            _ColorDialog.FullOpen = true;

            _Model = new ColorModel();

            _ColorPicker = new ColorPicker(_Model);
            _ColorPicker.Parent = Popup;
            _ColorPicker.Colors = ToolButton.Colors;
            _ColorPicker.MoreColorsSelected += new MoreColorsSelectedDelegate(MoreColorsSelectedHandler);
            _ColorPicker.ColorSelected += new ColorPickerColorSelectedDelegate(ColorPickerColorSelectedHandler);


            // The popup takes the picker's size so the picker fills it exactly.
            Popup.Bounds.Size = _ColorPicker.Bounds.Size;
           
        }

        /// <summary>
        /// Draws a 16x4 strip covering rows 12 to 15 of the image in the selected colour. When no
        /// colour is selected, it draws an outlined box in the button's fill colour instead.
        /// </summary>
        private void UpdateIcon(Image aImage)
        {
            using (Graphics tGraphics = Graphics.FromImage(aImage))
            {
                Rectangle tRectangle = new Rectangle(0, 12, 16, 4);
                if (_Model.NoColor)
                {
                    Brush tFillBrush = new SolidBrush(ToolButton.Colors.Fill);
                    tGraphics.FillRectangle(tFillBrush, tRectangle);
                    // DrawRectangle covers width+1 by height+1 pixels, so shrinking by one keeps
                    // the outline inside the same 16x4 area.
                    tRectangle.Width -= 1;
                    tRectangle.Height -= 1;
                    Pen tPen = new Pen(ToolButton.Colors.DisabledBorder);
                    tGraphics.DrawRectangle(tPen, tRectangle);
                }
                else
                {

                    Brush tBrush = new SolidBrush(_Model.SelectedColor);
                    tGraphics.FillRectangle(tBrush, tRectangle);
                }

            }
        }

        /// <summary>
        /// Paints the strip onto the button's generated images rather than onto aImage; a null
        /// image draws nothing.
        /// </summary>
        protected override void SetImage(Image aImage)
        {
            if (aImage != null)
            {
                UpdateIcon(ToolButton.GeneratedImages.Normal);
                UpdateIcon(ToolButton.GeneratedImages.Hot);
            }
        }

        void ColorPickerColorSelectedHandler()
        {
            HidePopup();
            if (ToolButton.Image != null)
            {
                UpdateIcon(ToolButton.GeneratedImages.Normal);
                UpdateIcon(ToolButton.GeneratedImages.Hot);
            }
            ToolButton.Refresh();
            TriggerColorSelected();
        }

        void ToolButtonColorsChangedHandler()
        {
            _ColorPicker.Colors = ToolButton.Colors;
        }

        void ToolButtonClickHandler(ToolButton aToolButton)
        {
            TriggerColorSelected();
        }

        private void MoreColorsSelectedHandler()
        {
            // Both popup layers would close when the modal dialog takes activation, so hiding on
            // deactivate is turned off while it is shown.
            quavono.HotControlSelector.HideOnDeactivate = false;
            PopupOverlay.HideOnDeactivate = false;
            try
            {
                System.Windows.Forms.DialogResult tDialogResult = _ColorDialog.ShowDialog();
                if (tDialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    _Model.CustomColorRow.Add(_ColorDialog.Color);
                    // The custom row has changed, so the picker's size is read again and the popup
                    // follows it.
                    Popup.Bounds.Size = _ColorPicker.Bounds.Size;
                }
            }
            finally
            {
                // Runs even if the dialog throws, and always sets both flags back to true.
                quavono.HotControlSelector.HideOnDeactivate = true;
                PopupOverlay.HideOnDeactivate = true;
            }
        }


        public ColorModel ColorModel
        {
            get
            {
                return _Model;
            }

            // Detaches the old picker from the popup before building one for the new model. A null
            // model leaves no picker in the popup.
            set
            {
                if (_ColorPicker != null)
                {
                    _ColorPicker.Parent = null;
                    _ColorPicker.MoreColorsSelected -= MoreColorsSelectedHandler;
                    _ColorPicker = null;
                }

                _Model = value;
                
                if (_Model != null)
                {
                    _ColorPicker = new ColorPicker(_Model);
                    _ColorPicker.Parent = Popup;
                    _ColorPicker.Colors = ToolButton.Colors;
                    _ColorPicker.MoreColorsSelected += new MoreColorsSelectedDelegate(MoreColorsSelectedHandler);
                    _ColorPicker.ColorSelected += new ColorPickerColorSelectedDelegate(ColorPickerColorSelectedHandler);
                    if (ToolButton.Image != null)
                    {
                        UpdateIcon(ToolButton.GeneratedImages.Normal);
                        UpdateIcon(ToolButton.GeneratedImages.Hot);
                    }
                    ToolButton.Refresh();
                    Popup.Bounds.Size = _ColorPicker.Bounds.Size;
                }

            }
        }

        private void TriggerColorSelected()
        {
            if (_ColorSelectedDelegate != null)
            {
                // Passes the model's current colour and no-colour flag, so subscribers must check
                // the flag before using the colour.
                _ColorSelectedDelegate(this, _Model.SelectedColor, _Model.NoColor);
            }
        }

        public event ColorDropDownColorSelectedDelegate ColorSelected
        {
            add
            {
                _ColorSelectedDelegate = (ColorDropDownColorSelectedDelegate)Delegator.Add(_ColorSelectedDelegate, value);
            }
            remove
            {
                _ColorSelectedDelegate = (ColorDropDownColorSelectedDelegate)Delegator.Remove(_ColorSelectedDelegate, value);
            }
        }

    }
}
