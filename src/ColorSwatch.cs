using System.Drawing;

namespace quavono
{
	/// <summary>
	/// One colour square of a ColorRowControl, which listens to its clicker; Selected marks the
	/// picker's current choice.
	/// </summary>
	public class ColorSwatch : Control
	{
		private Color _Color;
		private bool _Selected;

		public ColorSwatch(Color aColor) : base()
		{
			_Color = aColor;
			// 20x20 gives the painter a 13x13 colour square inside the hot and selected fill.
			Bounds.Size = new Size(20, 20);
			Colorizer.Colors = new XPThemeToolButtonColors();
			AutoRefresh = true;
		}

		public ToolButtonColors Colors
		{
			get {return (ToolButtonColors)Colorizer.Colors;}
			set {Colorizer.Colors = value;}
		}

		public Color Color
		{
			get
			{
				return _Color;
			}
			set
			{
				_Color = value;
				PropertyRefresher.Refresh();
				TriggerChanged();
			}
		}

		public bool Selected
		{
			get
			{
				return _Selected;
			}
			set
			{
				_Selected = value;
				PropertyRefresher.Refresh();
				TriggerChanged();
			}
		}
	}
}
