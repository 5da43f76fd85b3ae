using System;
using System.Drawing;

namespace quavono
{
	/// <summary>
	/// Painter for the drop down button
	/// </summary>
	public class DropDownButtonPainter : Painter
	{
		/// <summary>
		/// A reference to the tool to paint the button for
		/// </summary>
		private DropDownButton _DropDownButton;

		/// <summary>
		/// A reference to the color collection for the button
		/// </summary>
		private DropDownButtonColors _Colors;

		/// <summary>
		/// A reference to the brushes
		/// </summary>
		private DropDownButtonBrushes _Brushes;

		/// <summary>
		/// A reference to the pens
		/// </summary>
		private DropDownButtonPens _Pens;

		/// <summary>
		/// Rectangle for the Fill portion of the tool
		/// </summary>
		private Rectangle _FillRectangle;

		/// <summary>
		/// Rectangle encompassing the entire button and optional border
		/// </summary>
		private Rectangle _BorderRectangle;

		/// <summary>
		/// The points that make up the Arrow
		/// </summary>
		private Point[] _ArrowPoints;

		/// <summary>
		/// Array of points that make up optional border around button
		/// </summary>
		/// <remarks>
		/// Drawing a rectangle has the unwanted effect of having the same highlight color
		/// in the bottom-right corner as the fill color.  The border points represent the
		/// lines of the rectangle that should be drawn to prevent this, at least in part.
		/// </remarks>
		private Point[] _BorderPoints;

		/// <summary>
		/// Paints the button fill based on its drawn state
		/// </summary>
		protected void PaintFill( Graphics aGraphics )
		{
			// While the drop-down is displayed, the hot fill is used no matter what ShowHotFill is
			// set to, and ahead of every other state.
			if ( IsDisplayed )
			{
				// A translucent state color is laid over the normal Fill so that what is behind
				// the control does not show through.
				if ( _Colors.ShowFill && IsTranslucent( _Colors.HotFill ) )
				{
					aGraphics.FillRectangle( _Brushes.Fill, _FillRectangle );
				}
				aGraphics.FillRectangle( _Brushes.HotFill, _FillRectangle );
				return;
			}

			// The checks run in priority order: down, then hot, then disabled-selected, selected,
			// normal, disabled. The first match paints and returns.
			if ( IsDown && _Colors.ShowDownFill )
			{
				if ( _Colors.ShowFill && IsTranslucent( _Colors.DownFill ) )
				{
					aGraphics.FillRectangle( _Brushes.Fill, _FillRectangle );
				}
				aGraphics.FillRectangle( _Brushes.DownFill, _FillRectangle );
				return;
			}
			
			if ( IsHot && _Colors.ShowHotFill )
			{
				if ( _Colors.ShowFill && IsTranslucent( _Colors.HotFill ) )
				{
					aGraphics.FillRectangle( _Brushes.Fill, _FillRectangle );
				}
				aGraphics.FillRectangle( _Brushes.HotFill, _FillRectangle );
				return;
			}
			
			if ( IsDisabledSelected && _Colors.ShowDisabledSelectedFill )
			{
				if ( _Colors.ShowFill && IsTranslucent( _Colors.DisabledSelectedFill ) )
				{
					aGraphics.FillRectangle( _Brushes.Fill, _FillRectangle );
				}
				aGraphics.FillRectangle( _Brushes.DisabledSelectedFill, _FillRectangle );
				return;
			}

			if ( IsSelected && _Colors.ShowSelectedFill )
			{
				if ( _Colors.ShowFill && IsTranslucent( _Colors.SelectedFill ) )
				{
					aGraphics.FillRectangle( _Brushes.Fill, _FillRectangle );
				}
				aGraphics.FillRectangle( _Brushes.SelectedFill, _FillRectangle );
				return;
			}

			// When ShowFill and ShowDisabledFill are both off, or a state's flag is off with no
			// later match, nothing is painted and the background shows through.
			if ( IsEnabled && _Colors.ShowFill )
			{
				aGraphics.FillRectangle( _Brushes.Fill, _FillRectangle );
				return;
			}
			
			if ( IsDisabled && _Colors.ShowDisabledFill )
			{
				aGraphics.FillRectangle( _Brushes.DisabledFill, _FillRectangle );
				return;
			}
		}

		/// <summary>
		/// Paints the optional border around the button
		/// </summary>
		protected void PaintBorder( Graphics aGraphics )
		{
			// Stays null when no state with its show flag set applies, and then no border is
			// drawn.
			Pen pen = null;

			if ( IsDisplayed )
			{
				// A displayed drop-down always gets the hot border, even when ShowHotBorder is
				// false.
				pen = _Pens.HotBorder;
			}
			else if ( IsDown && _Colors.ShowDownBorder )
			{
				pen = _Pens.DownBorder;
			}
			else if ( IsHot && _Colors.ShowHotBorder )
			{
				pen = _Pens.HotBorder;
			}
			else if ( IsDisabledSelected && _Colors.ShowDisabledSelectedBorder )
			{
				pen = _Pens.DisabledSelectedBorder;
			}
			else if ( IsSelected && _Colors.ShowSelectedBorder )
			{
				pen = _Pens.SelectedBorder;
			}
			else if ( IsEnabled && _Colors.ShowBorder )
			{
				pen = _Pens.Border;
			}
			else if ( IsDisabled && _Colors.ShowDisabledBorder )
			{
				pen = _Pens.DisabledBorder;
			}

			// Only three lines are drawn, from points 0-1, 1-2 and 3-2, so _BorderPoints needs at
			// least four entries; the side from point 3 back to point 0 is left open.
			if ( pen != null )
			{
				// This has to be done to get a rectangle with the upper-right
				// two corners highlighted
				aGraphics.DrawLine( pen, _BorderPoints[ 0 ], _BorderPoints[ 1 ] );
				aGraphics.DrawLine( pen, _BorderPoints[ 1 ], _BorderPoints[ 2 ] );
				aGraphics.DrawLine( pen, _BorderPoints[ 3 ], _BorderPoints[ 2 ] );
			}
		}

		/// <summary>
		/// Paints the Arrow based on its drawn state
		/// </summary>
		protected void PaintArrow( Graphics aGraphics )
		{
			// Unlike the fill and border, the arrow has no displayed case; an open drop-down uses
			// the arrow color for its other state.
			if ( IsDown && _Colors.ShowDownArrow )
			{
				aGraphics.FillPolygon( _Brushes.DownArrow, _ArrowPoints );
				return;
			}
			
			if ( IsHot && _Colors.ShowHotArrow )
			{
				aGraphics.FillPolygon( _Brushes.HotArrow, _ArrowPoints );
				return;
			}
			
			if ( IsDisabledSelected && _Colors.ShowDisabledSelectedArrow )
			{
				aGraphics.FillPolygon( _Brushes.DisabledSelectedArrow, _ArrowPoints );
				return;
			}

			if ( IsSelected && _Colors.ShowSelectedArrow )
			{
				aGraphics.FillPolygon( _Brushes.SelectedArrow, _ArrowPoints );
				return;
			}

			if ( IsEnabled && _Colors.ShowArrow )
			{
				aGraphics.FillPolygon( _Brushes.Arrow, _ArrowPoints );
				return;
			}
			
			if ( IsDisabled && _Colors.ShowDisabledArrow )
			{
				aGraphics.FillPolygon( _Brushes.DisabledArrow, _ArrowPoints );
				return;
			}
		}

		public override void Prepare( Graphics aGraphics, Control aControl )
		{
			_DropDownButton = (DropDownButton)aControl;
			_Colors = _DropDownButton.Colors;
			_Brushes = new DropDownButtonBrushes( _Colors );
			_Pens = new DropDownButtonPens( _Colors );
			_FillRectangle = _DropDownButton.Bounds.AsZeroBasisRectangle;
			_BorderRectangle = _DropDownButton.Bounds.AsZeroBasisDrawRectangle;

			// Top-left, top-right, bottom-right, bottom-left: the left side, where the button meets
			// the control beside it, stays open.
			_BorderPoints = new Point[] {
				new Point( _BorderRectangle.Left, _BorderRectangle.Top ),
				new Point( _BorderRectangle.Right, _BorderRectangle.Top ),
				new Point( _BorderRectangle.Right, _BorderRectangle.Bottom ),
				new Point( _BorderRectangle.Left, _BorderRectangle.Bottom ) };

			// A downward triangle 6 wide and 3 tall, centred in the fill.
			int lX = _FillRectangle.Width / 2;
			int lY = ( _FillRectangle.Height - 3 ) / 2;
			_ArrowPoints = new Point[] { new Point( lX - 3, lY ), new Point( lX + 3, lY ), new Point( lX, lY + 3 ) };
		}

		public override void Paint( Graphics aGraphics, Control aControl )
		{
			// The border and arrow are drawn after the fill so the fill does not cover them.
			PaintFill( aGraphics );
			PaintBorder( aGraphics );
			PaintArrow( aGraphics );
		}

		/// <summary>
		/// Only the references are cleared; _FillRectangle, _BorderRectangle and _ArrowPoints keep
		/// their values.
		/// </summary>
		public override void Cleanup( Graphics aGraphics, Control aControl )
		{
			_DropDownButton		= null;
			_Colors				= null;
			_Brushes			= null;
			_Pens				= null;
			_BorderPoints		= null;
		}

		public bool IsEnabled
		{
			// Enabled follows the parent's enabled state, not a flag on the button itself.
			get { return _DropDownButton.ParentEnabled; }
		}

		public bool IsDisabled
		{
			get { return !_DropDownButton.ParentEnabled; }
		}

		public bool IsDisabledSelected
		{
			get { return IsDisabled && IsSelected;	}
		}

		public bool IsHot
		{
			get { return _DropDownButton.IsHot; }
		}

		public bool IsSelected
		{
			get { return _DropDownButton.Selected; }
		}

		public bool IsDown
		{
			get
			{
				// Down requires the button to be hot, the left mouse button to be held, and the
				// last mouse-move point to be inside the scrolled bounds. Dragging out of the
				// button ends the down look even while the button is still held.
				return _DropDownButton.IsHot &&
					_DropDownButton.Mouse.LeftButtonDown &&
					_DropDownButton.CalculatedBounds.Scrolled.Contains( _DropDownButton.MouseMovePoint );
			}
		}

		public bool IsDisplayed					{ get { return _DropDownButton.Displayed; } }

		public DropDownButton DropDownButton	{ get { return _DropDownButton; } }
		public DropDownButtonColors Colors		{ get { return _Colors; } }
		public DropDownButtonBrushes PainterBrushes			{ get { return _Brushes; } }
		public DropDownButtonPens PainterPens					{ get { return _Pens; } }
		public Rectangle FillRectangle			{ get { return _FillRectangle; } }
		public Rectangle BorderRectangle		{ get { return _BorderRectangle; } }
	}
} // namespace quavono
