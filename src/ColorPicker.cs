using System.Drawing;

namespace quavono
{
	/// <summary>
	/// Popup content of a ColorDropDown: a "no colour" button, the six standard rows, the grey row,
	/// the custom row (shown once it holds a colour) and a "more colours" button, with separator
	/// lines between the groups drawn by ColorPickerPainter. Choosing writes the model and raises
	/// ColorSelected.
	/// </summary>
	public class ColorPicker : Control, IChildren
	{
		public const int Margin = 4;
		/// <summary>
		/// Space between two groups; the separator line runs through its middle.
		/// </summary>
		public const int SeparatorHeight = 9;

		private Children _Children;
		private ColorModel _Model;
		private TextButton _NoColorButton;
		private ColorRowControl[] _StandardRowControls;
		private ColorRowControl _GreyRowControl;
		private ColorRowControl _CustomRowControl;
		private TextButton _MoreColorsButton;
		private ColorSwatch _SelectedSwatch;

		private ColorPickerColorSelectedDelegate _ColorSelectedDelegate;
		private MoreColorsSelectedDelegate _MoreColorsSelectedDelegate;

		public ColorPicker(ColorModel aModel) : base()
		{
			_Children = new Children(this);
			_Model = aModel;
			Colorizer.Colors = new XPThemeToolButtonColors();

			_NoColorButton = new TextButton("No Color");
			_NoColorButton.Click += new TextButtonClickDelegate(NoColorButtonClickHandler);
			_NoColorButton.Parent = this;

			_StandardRowControls = new ColorRowControl[] {
				AddRow(_Model.StandardColorRowOne), AddRow(_Model.StandardColorRowTwo), AddRow(_Model.StandardColorRowThree),
				AddRow(_Model.StandardColorRowFour), AddRow(_Model.StandardColorRowFive), AddRow(_Model.StandardColorRowSix)};
			_GreyRowControl = AddRow(_Model.GreyColorRow);
			_CustomRowControl = AddRow(_Model.CustomColorRow);
			_Model.CustomColorRow.CustomColorAdded += new CustomColorAddedDelegate(CustomColorAddedHandler);

			_MoreColorsButton = new TextButton("More Colors...");
			_MoreColorsButton.Click += new TextButtonClickDelegate(MoreColorsButtonClickHandler);
			_MoreColorsButton.Parent = this;

			Arrange();
		}

		private ColorRowControl AddRow(ColorRow aColorRow)
		{
			ColorRowControl lRowControl = new ColorRowControl(aColorRow);
			lRowControl.ColorSwatchSelected += new ColorSwatchSelectedDelegate(ColorSwatchSelectedHandler);
			lRowControl.Parent = this;
			return lRowControl;
		}

		/// <summary>
		/// Stacks the groups from the top and sizes the picker around them; the custom row and its
		/// separator take no room while the row is empty.
		/// </summary>
		private void Arrange()
		{
			_NoColorButton.Bounds.Size = new Size(_GreyRowControl.Bounds.Width, TackleBox.Sizes.TextButtonHeight);
			_MoreColorsButton.Bounds.Size = _NoColorButton.Bounds.Size;

			int lTop = Place(_NoColorButton, Margin) + SeparatorHeight;
			foreach (ColorRowControl lRowControl in _StandardRowControls)
			{
				lTop = Place(lRowControl, lTop);
			}
			lTop = Place(_GreyRowControl, lTop + SeparatorHeight) + SeparatorHeight;
			_CustomRowControl.Visible = _CustomRowControl.Controls.Count > 0;
			if (_CustomRowControl.Visible)
			{
				lTop = Place(_CustomRowControl, lTop) + SeparatorHeight;
			}
			lTop = Place(_MoreColorsButton, lTop);
			Bounds.Size = new Size(_GreyRowControl.Bounds.Width + 2 * Margin, lTop + Margin);
		}

		/// <summary>
		/// Returns the bottom of the placed control.
		/// </summary>
		private int Place(Control aControl, int aTop)
		{
			aControl.Bounds.Location = new Point(Margin, aTop);
			return aControl.Bounds.Bottom;
		}

		private void CustomColorAddedHandler(Color aColor, int aIndex)
		{
			_CustomRowControl.SetColor(aIndex, aColor);
			Arrange();
		}

		private void ColorSwatchSelectedHandler(ColorSwatch aColorSwatch)
		{
			SelectSwatch(aColorSwatch);
			_Model.SelectedColor = aColorSwatch.Color;
			TriggerColorSelected();
		}

		private void NoColorButtonClickHandler(TextButton aTextButton)
		{
			SelectSwatch(null);
			_Model.NoColor = true;
			TriggerColorSelected();
		}

		private void MoreColorsButtonClickHandler(TextButton aTextButton)
		{
			TriggerMoreColorsSelected();
		}

		private void SelectSwatch(ColorSwatch aColorSwatch)
		{
			if (_SelectedSwatch != null)
			{
				_SelectedSwatch.Selected = false;
			}
			_SelectedSwatch = aColorSwatch;
			if (_SelectedSwatch != null)
			{
				_SelectedSwatch.Selected = true;
			}
		}

		/// <summary>
		/// Also recolours every row, so the swatches follow the drop-down's tool button colours.
		/// </summary>
		public ToolButtonColors Colors
		{
			get {return (ToolButtonColors)Colorizer.Colors;}
			set
			{
				Colorizer.Colors = value;
				foreach (ColorRowControl lRowControl in _StandardRowControls)
				{
					lRowControl.Colors = value;
				}
				_GreyRowControl.Colors = value;
				_CustomRowControl.Colors = value;
			}
		}

		public TextButton NoColorButton
		{
			get {return _NoColorButton;}
		}

		public ColorRowControl GreyRowControl
		{
			get {return _GreyRowControl;}
		}

		public ColorRowControl CustomRowControl
		{
			get {return _CustomRowControl;}
		}

		public TextButton MoreColorsButton
		{
			get {return _MoreColorsButton;}
		}

		Children IChildren.Children
		{
			get {return _Children;}
		}

		public void TriggerColorSelected()
		{
			if (_ColorSelectedDelegate != null)
			{
				_ColorSelectedDelegate();
			}
		}

		public event ColorPickerColorSelectedDelegate ColorSelected
		{
			add
			{
				_ColorSelectedDelegate = (ColorPickerColorSelectedDelegate)Delegator.Add(_ColorSelectedDelegate, value);
			}
			remove
			{
				_ColorSelectedDelegate = (ColorPickerColorSelectedDelegate)Delegator.Remove(_ColorSelectedDelegate, value);
			}
		}

		public void TriggerMoreColorsSelected()
		{
			if (_MoreColorsSelectedDelegate != null)
			{
				_MoreColorsSelectedDelegate();
			}
		}

		public event MoreColorsSelectedDelegate MoreColorsSelected
		{
			add
			{
				_MoreColorsSelectedDelegate = (MoreColorsSelectedDelegate)Delegator.Add(_MoreColorsSelectedDelegate, value);
			}
			remove
			{
				_MoreColorsSelectedDelegate = (MoreColorsSelectedDelegate)Delegator.Remove(_MoreColorsSelectedDelegate, value);
			}
		}
	}
}
