using System.Drawing;

namespace quavono
{
	/// <summary>
	/// Paits the visible part of the main Lens in a DropDownLens
	/// </summary>
	public class DropDownLensPainter : Painter
	{
		/// <summary>
		/// Reference to the GUI object for which this is painting
		/// </summary>
		private DropDownLens _DropDownLens;

		/// <summary>
		/// Color of the border for the displayed area to make it obvious
		/// </summary>
		private Color _DisplayedLineColor;

		/// <summary>
		/// Full width of the popup portion on which submenus may be displayed
		/// </summary>
		private int _PopupWidth;

		/// <summary>
		/// Border rectangle of the lens
		/// </summary>
		private Rectangle _BorderRectangle;

		/// <summary>
		/// These points make up the visible portion of the lens
		/// </summary>
		private Point _TopLeft;
		private Point _TopRight;
		private Point _BottomLeft;
		private Point _BottomRight;

		public override void Prepare( Graphics aGraphics, Control aControl )
		{
			_DropDownLens = (DropDownLens)aControl;
			_DisplayedLineColor = _DropDownLens.DisplayedLineColor;
			_PopupWidth = _DropDownLens.PopupWidth;
			_BorderRectangle = _DropDownLens.Bounds.AsZeroBasisDrawRectangle;
			_TopLeft = new Point( _BorderRectangle.Left, _BorderRectangle.Top );
			_TopRight = new Point( _BorderRectangle.Right, _BorderRectangle.Top );
			_BottomLeft = new Point( _BorderRectangle.Left, _BorderRectangle.Bottom );
			_BottomRight = new Point( _BorderRectangle.Right, _BorderRectangle.Bottom );
		}

		public override void Paint(Graphics aGraphics, Control aControl)
		{
			PaintBorder( aGraphics );
		}

		/// <summary>
		/// Cleans up the painter's resources for future use
		/// </summary>
		public override void Cleanup( Graphics aGraphics, Control aControl )
		{
			_DropDownLens = null;
		}

		/// <summary>
		/// Paints the optional border around the lens
		/// </summary>
		private void PaintBorder( Graphics aGraphics )
		{
			// Drawn only while the lens is displayed and ShowDisplayedLine is set.
			if ( IsDisplayed && _DropDownLens.ShowDisplayedLine )
			{
				// A new Pen is created on every paint and is never disposed in this method.
				Pen displayedPen = new Pen( _DisplayedLineColor );
				// Three sides are drawn, left, top and right; the bottom edge from BottomLeft to
				// BottomRight is left open.
				aGraphics.DrawLine(displayedPen, _BottomLeft, _TopLeft);
				aGraphics.DrawLine(displayedPen, _TopLeft, _TopRight);
				aGraphics.DrawLine(displayedPen, _TopRight, _BottomRight);
			}
		}

		public bool IsDisplayed		{ get { return _DropDownLens.IsDisplayed; } }
		public bool IsHot			{ get { return _DropDownLens.IsHot; } }
		public bool IsEnabled		{ get { return _DropDownLens.Enabled; } }
		public bool IsDisabled		{ get { return !_DropDownLens.Enabled; } }

		public DropDownLens DropDownLens		{ get { return _DropDownLens; } }
		public Rectangle BorderRectangle		{ get { return _BorderRectangle; } }
		public Point TopLeft					{ get { return _TopLeft; } }
		public Point TopRight					{ get { return _TopRight; } }
		public Point BottomLeft					{ get { return _BottomLeft; } }
		public Point BottomRight				{ get { return _BottomRight; } }
	}
} // namespace quavono
