using System.Drawing;

namespace quavono
{
	/// <summary>
	/// Lays the swatches of one ColorRow side by side and raises ColorSwatchSelected when one is
	/// clicked. It paints nothing itself.
	/// </summary>
	public class ColorRowControl : Control, IChildren
	{
		private Children _Children;
		private ColorSwatchSelectedDelegate _ColorSwatchSelectedDelegate;

		public ColorRowControl(ColorRow aColorRow) : base()
		{
			_Children = new Children(this);
			Colorizer.Colors = new XPThemeToolButtonColors();
			// Always as wide as the seven preset columns, so a part-filled custom row lines up.
			Bounds.Size = new Size(7 * 20, 20);
			int lIndex = 0;
			foreach (Color lColor in aColorRow)
			{
				SetColor(lIndex++, lColor);
			}
		}

		private void SwatchClickHandler(Control aControl)
		{
			TriggerColorSwatchSelected((ColorSwatch)aControl);
		}

		/// <summary>
		/// Recolours the swatch at the index, or adds a swatch when the index is the next free one.
		/// </summary>
		public void SetColor(int aIndex, Color aColor)
		{
			if (aIndex < _Children.Controls.Count)
			{
				((ColorSwatch)_Children.Controls[aIndex]).Color = aColor;
			}
			else
			{
				ColorSwatch lSwatch = new ColorSwatch(aColor);
				lSwatch.Colors = Colors;
				lSwatch.Bounds.Location = new Point(aIndex * lSwatch.Bounds.Width, 0);
				((IClicker)lSwatch).Clicker.Cycle.Click += new ClickDelegate(SwatchClickHandler);
				lSwatch.Parent = this;
			}
		}

		public ToolButtonColors Colors
		{
			get {return (ToolButtonColors)Colorizer.Colors;}
			set
			{
				Colorizer.Colors = value;
				foreach (ColorSwatch lSwatch in _Children.Controls)
				{
					lSwatch.Colors = value;
				}
			}
		}

		public ControlCollection Controls
		{
			get {return _Children.Controls;}
		}

		Children IChildren.Children
		{
			get {return _Children;}
		}

		public void TriggerColorSwatchSelected(ColorSwatch aColorSwatch)
		{
			if (_ColorSwatchSelectedDelegate != null)
			{
				_ColorSwatchSelectedDelegate(aColorSwatch);
			}
		}

		public event ColorSwatchSelectedDelegate ColorSwatchSelected
		{
			add
			{
				_ColorSwatchSelectedDelegate = (ColorSwatchSelectedDelegate)Delegator.Add(_ColorSwatchSelectedDelegate, value);
			}
			remove
			{
				_ColorSwatchSelectedDelegate = (ColorSwatchSelectedDelegate)Delegator.Remove(_ColorSwatchSelectedDelegate, value);
			}
		}
	}
}
