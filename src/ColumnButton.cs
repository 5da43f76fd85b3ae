using System.Drawing;

namespace quavono
{
	/// <summary>
	/// The header button of one list view column, showing the column's name. Its header lays it out
	/// and sorts on its clicks; Selected marks the column the rows are sorted by.
	/// </summary>
	public class ColumnButton : Control, ITextMetric
	{
		private MatrixColumn _MatrixColumn;
		private string _Text;
		private Font _Font;
		private bool _Selected;
		private TextMetric _TextMetric;

		public ColumnButton(MatrixColumn aMatrixColumn)
		{
			_MatrixColumn = aMatrixColumn;
			_Text = aMatrixColumn.Name;
			_Font = TackleBox.Fonts.Font;
			Colorizer.Colors = new XPThemeColumnButtonColors();
			Bounds.Height = TackleBox.Sizes.ColumnButtonHeight;
			AutoRefresh = true;
			_TextMetric = new NullTextMetric();
		}

		/// <summary>
		/// The text sits left and centred, one button margin in from the left edge.
		/// </summary>
		protected override void SizeChanged(Size aNewSize, Size aOldSize, Size aDelta)
		{
			_TextMetric = TextRuler.MeasureAndPosition(_Text, _Font, Bounds.Size, StandardTextAlignments.LeftCenter);
			_TextMetric.Location = new Point(_TextMetric.Location.X + TackleBox.Sizes.ColumnButtonMargin, _TextMetric.Location.Y);
		}

		// The pressed look follows the left button, as on other buttons.
		public override void MouseDown()
		{
			Refresh();
		}

		public override void MouseMove()
		{
			if (Mouse.LeftButtonDown)
			{
				Refresh();
			}
		}

		public override void MouseUp()
		{
			Refresh();
		}

		public ColumnButtonColors Colors
		{
			get
			{
				return (ColumnButtonColors)Colorizer.Colors;
			}
			set
			{
				Colorizer.Colors = value;
			}
		}

		public Font Font
		{
			get
			{
				return _Font;
			}
		}

		public MatrixColumn MatrixColumn
		{
			get
			{
				return _MatrixColumn;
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
			}
		}

		public string Text
		{
			get
			{
				return _Text;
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
