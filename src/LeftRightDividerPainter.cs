/*
 * Paints a divider that can collapse to either side. Prepare caches the divider, colours, style,
 * brush and pen sets, and lays out the line, accent and arrow geometry for the current state.
 * Paint lays the fill first. While expanded it draws a centre line, a left-pointing arrow above
 * the guide and a right-pointing one below, each with a two-column notched accent. While collapsed
 * to one side it draws the line and accent at that side with up to three arrows pointing away from
 * it. When the divider is neither expanded nor collapsed either way, only the fill is painted.
 * Cleanup drops the references.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class LeftRightDividerPainter : quavono.Painter
	{
		private LeftRightDivider _Divider;
		
		private DividerColors _Colors;
		
		private DividerBrushes _Brushes;
		private DividerPens _Pens; 
		
		private GridBagStyle 	_Style;
		private Rectangle 		_FillRectangle;
		private Rectangle 		_LineRectangle;
		private int 			_ArrowY;
		private int 			_ArrowY2;
		private int 			_ArrowY3;
		private int 			_LeftArrowBase;
		private int 			_RightArrowBase;

		private Rectangle		_ExpandableAccentRectangle;
		
		public override void Paint( Graphics aGraphics, Control aControl )
		{
			this.PaintFill( aGraphics );
			if ( _Divider.Expanded)
			{
				this.PaintLineCollapsible( aGraphics );
				this.PaintLeftCollapsibleAccent( aGraphics );
				this.DrawLeftArrow( aGraphics, _ArrowY, _LeftArrowBase );
				this.PaintRightCollapsibleAccent( aGraphics );
				this.DrawRightArrow( aGraphics, _ArrowY2, _RightArrowBase );
			}
			else if ( _Divider.CollapsedLeft)
			{	 
				this.PaintLineExpandable( aGraphics );
				this.PaintAccentExpandable( aGraphics );
				this.DrawRightArrow( aGraphics, _ArrowY, _RightArrowBase );
				if (EnoughSpaceForThreeArrows)
				{
					this.DrawRightArrow( aGraphics, _ArrowY2, _RightArrowBase );
					this.DrawRightArrow( aGraphics, _ArrowY3, _RightArrowBase );
				}	
				
			}
			else if ( _Divider.CollapsedRight)
			{
				this.PaintLineExpandable( aGraphics );
				this.PaintAccentExpandable( aGraphics );
				this.DrawLeftArrow( aGraphics, _ArrowY, _LeftArrowBase );
				if (EnoughSpaceForThreeArrows)
				{
					this.DrawLeftArrow( aGraphics, _ArrowY2, _LeftArrowBase );
					this.DrawLeftArrow( aGraphics, _ArrowY3, _LeftArrowBase );
				} 			 
			} 
		}
		
		/// <summary>
		/// Open, the line runs down the middle with the left arrow's base on its left edge and the
		/// right arrow's on its right, each arrow centred in its 30 pixel collapse zone above or
		/// below the guide. Collapsed, the line and accent go to the side the divider collapsed to
		/// and up to three arrows are spaced as on a one-way divider.
		/// </summary>
		public override void Prepare( Graphics aGraphics, Control aControl )
		{
			_Divider = (LeftRightDivider) aControl;
			_Colors = _Divider.Colors;
			_Brushes = new DividerBrushes( _Colors );
			_Pens = new DividerPens( _Colors );
			_Style = _Divider.Style;
			_FillRectangle = _Divider.Bounds.AsZeroBasisRectangle;
			int lWidth = _FillRectangle.Width;
			int lBorder = _Style.BorderThickness;
			int lGuideY = _Divider.ArrowGuide.ArrowY;
			if ( _Divider.Expanded )
			{
				// The line is centred with any odd pixel going to the right: width 11 and border 2
				// give x 4 to 6, leaving 4 pixels on the left and 5 on the right. The arrow bases
				// are the line's two edges.
				_LineRectangle = new Rectangle( ( lWidth - lBorder ) / 2, 0, lBorder, _FillRectangle.Height );
				_LeftArrowBase = _LineRectangle.Left;
				_RightArrowBase = _LineRectangle.Right;
				// Each arrow is centred in a 30 pixel half of the guide's band, so a guide at 50
				// puts the left arrow at 35 and the right arrow at 65. ArrowY3 and the accent
				// rectangle are not touched here; only the collapsed drawing reads them.
				_ArrowY = lGuideY - 15;
				_ArrowY2 = lGuideY + 15;
			}
			else
			{
				int lLineX = _Divider.CollapsedLeft ? 0 : lWidth - lBorder;
				_LineRectangle = new Rectangle( lLineX, 0, lBorder, _FillRectangle.Height );
				_ExpandableAccentRectangle = new Rectangle( _Divider.CollapsedLeft ? lBorder : lLineX - _Style.AccentThickness, 0, _Style.AccentThickness, _FillRectangle.Height );
				// The arrow bases sit one border in from each edge, whichever side collapsed:
				// right arrows start at x border and left arrows at width minus border.
				_RightArrowBase = lBorder;
				_LeftArrowBase = lWidth - lBorder;
				// Same spacing as the one-way divider: height 100 and thickness 6 give (100-18)/4
				// + 6 = 26, so the rows sit at guide-26, guide and guide+26.
				int lSpacing = ( _FillRectangle.Height - _Style.ArrowThickness * 3 ) / 4 + _Style.ArrowThickness;
				_ArrowY = lGuideY;
				_ArrowY2 = lGuideY - lSpacing;
				_ArrowY3 = lGuideY + lSpacing;
			}
		}
		
		public override void Cleanup( Graphics aGraphics, Control aControl )
		{
			// Only references are cleared; the geometry fields keep their values until the next
			// Prepare.
			_Divider = null;
			_Colors = null;
			_Brushes = null;
			_Pens = null;
			_Style = null;
		}
		
		protected void PaintFill( Graphics aGraphics )
		{
			// Drag outranks hot. A translucent drag or hot fill sits over the normal fill, when
			// that is shown, so it blends with the usual colour.
			if ( this.IsDragging && _Colors.ShowDragFill ) 
			{
				if ( _Colors.ShowFill && IsTranslucent( _Colors.DragFill ) )
				{
					aGraphics.FillRectangle( this.Brushes.Fill, _FillRectangle );
				}	
				aGraphics.FillRectangle( this.Brushes.DragFill, _FillRectangle );
				
			}
			else if ( this.IsHot && _Colors.ShowHotFill ) 
			{
				if ( _Colors.ShowFill && IsTranslucent( _Colors.HotFill ) )
				{
					aGraphics.FillRectangle( this.Brushes.Fill, _FillRectangle );
				}	
				aGraphics.FillRectangle( this.Brushes.HotFill, _FillRectangle );
				
			}
			else if ( this.IsEnabled && _Colors.ShowFill )
			{
				aGraphics.FillRectangle( this.Brushes.Fill, _FillRectangle );
			}
			else if ( this.IsDisabled && _Colors.ShowDisabledFill )
			{
				aGraphics.FillRectangle( this.Brushes.DisabledFill, _FillRectangle );
			}
			
		}
		
		
		protected void PaintLineCollapsible( Graphics aGraphics )
		{
			// Used while expanded. The third case needs only ShowLine, so the normal line brush is
			// used whether the divider is enabled or not, and there is no disabled look.
			if( IsDragging && _Colors.ShowDragLine ) 
			{
				aGraphics.FillRectangle( this.Brushes.DragLine, _LineRectangle );
			}
			else if ( IsHot && _Colors.ShowHotLine ) 
			{
				aGraphics.FillRectangle( this.Brushes.HotLine, _LineRectangle );
									 
			}
			else if ( _Colors.ShowLine )
			{
				aGraphics.FillRectangle( this.Brushes.Line, _LineRectangle );
			}
			
		}

		protected void PaintLineExpandable( Graphics aGraphics )
		{
			// Used while collapsed. Unlike the centre line, this one has a separate disabled look.
			if( IsDragging && _Colors.ShowDragLine ) 
			{
				aGraphics.FillRectangle( this.Brushes.DragLine, _LineRectangle );
			}
			else if ( IsHot && _Colors.ShowHotLine ) 
			{
				aGraphics.FillRectangle( this.Brushes.HotLine, _LineRectangle );
									 
			}
			else if ( IsEnabled  && _Colors.ShowLine )
			{
				aGraphics.FillRectangle( this.Brushes.Line, _LineRectangle );
			}
			else if ( IsDisabled && _Colors.ShowDisabledLine ) 
			{
				aGraphics.FillRectangle( this.Brushes.DisabledLine, _LineRectangle );
			}
			
		}
		
		public void PaintAccentExpandable( Graphics aGraphics )
		{
			// As with the centre line, the normal accent depends on ShowAccent alone and there is
			// no disabled branch.
			if( this.IsDragging && _Colors.ShowDragAccent ) 
			{
				aGraphics.FillRectangle( this.Brushes.DragAccent, _ExpandableAccentRectangle );
			}
			else if ( this.IsHot && _Colors.ShowHotAccent ) 
			{
				aGraphics.FillRectangle( this.Brushes.HotAccent, _ExpandableAccentRectangle );
									 
			}
			else if ( _Colors.ShowAccent )
			{
				aGraphics.FillRectangle( this.Brushes.Accent, _ExpandableAccentRectangle );
			}

		}
		
		private void PaintLeftCollapsibleAccent( Graphics aGraphics )
		{
			Pen lAccentPen = SelectAccentPen();
			if ( lAccentPen != null ) 
			{
				// Two columns just left of the line stop 8 and 6 pixels above the upper arrow's
				// centre and resume 9 and 7 below it. With ArrowY at 35 they end at 27 and 29 and
				// restart at 44 and 42.
				aGraphics.DrawLine( 
					lAccentPen, 
					new Point( _LeftArrowBase - 2, 0 ), 
					new Point( _LeftArrowBase - 2, _ArrowY - 8 ));
				aGraphics.DrawLine( 
					lAccentPen, 
					new Point( _LeftArrowBase - 1, 0 ), 
					new Point( _LeftArrowBase - 1, _ArrowY - 6 ));

				aGraphics.DrawLine( 
					lAccentPen, 
					new Point( _LeftArrowBase - 2, _ArrowY + 9 ), 
					new Point( _LeftArrowBase - 2, _FillRectangle.Height-1 ));
				aGraphics.DrawLine( 
					lAccentPen, 
					new Point( _LeftArrowBase - 1, _ArrowY + 7 ), 
					new Point( _LeftArrowBase - 1, _FillRectangle.Height-1 ));
			}

		}
		
		private void PaintRightCollapsibleAccent( Graphics aGraphics )
		{
			Pen lAccentPen = SelectAccentPen();
			if ( lAccentPen != null ) 
			{
				// Two columns on the line's right edge and one pixel past it notch around the
				// lower arrow. They stop 7 and 9 above ArrowY2 and resume 6 and 8 below it.
				aGraphics.DrawLine( 
					lAccentPen, 
					new Point( _RightArrowBase, 0 ), 
					new Point( _RightArrowBase, _ArrowY2 - 7 ));
				aGraphics.DrawLine( 
					lAccentPen, 
					new Point( _RightArrowBase + 1, 0 ), 
					new Point( _RightArrowBase + 1, _ArrowY2 - 9 ));

				aGraphics.DrawLine( 
					lAccentPen, 
					new Point( _RightArrowBase, _ArrowY2 + 6 ), 
					new Point( _RightArrowBase, _FillRectangle.Height-1 ));
				aGraphics.DrawLine( 
					lAccentPen, 
					new Point( _RightArrowBase+1, _ArrowY2 + 8 ), 
					new Point( _RightArrowBase+1, _FillRectangle.Height-1 ));

			}

		}
		
		private void DrawRightArrow( Graphics aGraphics, int aArrowCenter, int aArrowBase )
		{
			Brush lBrush = SelectArrowBrush();
			if ( lBrush != null ) 
			{
				// The arrow is ArrowThickness deep from its base. Points p2 and p3 coincide,
				// making a triangle from aArrowCenter-5 to aArrowCenter+4 with its tip on the
				// centre row, and repeating p1 closes the outline.
				int x1 = aArrowBase;
				int x2 = aArrowBase + _Style.ArrowThickness;
                
				Point p1 = new Point( x1, aArrowCenter-5 );
				Point p2 = new Point( x2, aArrowCenter );
				Point p3 = new Point( x2, aArrowCenter );
				Point p4 = new Point( x1, aArrowCenter+4 );
				Point[] lPoints = new Point[]{p1, p2, p3, p4, p1};	
				aGraphics.FillPolygon( lBrush, lPoints );
			}
		}
		
		private void DrawLeftArrow( Graphics aGraphics, int aArrowCenter, int aArrowBase )
		{
			Brush lBrush = SelectArrowBrush();
			if ( lBrush != null ) 
			{
				// Mirrors the right arrow leftwards, with a two-pixel flat tip and a span from
				// aArrowCenter-5 to aArrowCenter+5.
				int x1 = aArrowBase;
				int x2 = aArrowBase - _Style.ArrowThickness;
                
				Point p1 = new Point( x1, aArrowCenter-5 );
				Point p2 = new Point( x2, aArrowCenter );
				Point p3 = new Point( x2, aArrowCenter+1 );
				Point p4 = new Point( x1, aArrowCenter+5 );
				Point[] lPoints = new Point[]{p1, p2, p3, p4, p1};	
				aGraphics.FillPolygon( lBrush, lPoints );
			}
		}
		
		public Pen SelectAccentPen()
		{
			// Priority is drag, hot, enabled, disabled, and a state with its flag off falls
			// through to the next. Null tells the accent painting to draw nothing.
			Pen lAccentPen = null;
			if( this.IsDragging && _Colors.ShowDragAccent )
			{
				lAccentPen = this.Pens.DragAccent;
			}
			else if ( this.IsHot && _Colors.ShowHotAccent )
			{
				lAccentPen = this.Pens.HotAccent;
			}
			else if ( this.IsEnabled && _Colors.ShowAccent )
			{
				lAccentPen = this.Pens.Accent;
			}
			else if ( this.IsDisabled && _Colors.ShowDisabledAccent )
			{
				lAccentPen = this.Pens.DisabledAccent;
			}
			return lAccentPen;			
		}
						
		public Brush SelectArrowBrush()
		{
			
			// Each arrow calls this again; a null result makes that arrow skip drawing.
			Brush lBrush = null;
			if( this.IsDragging && _Colors.ShowDragArrow ) 
			{
				lBrush = _Brushes.DragArrow;
			} 
			else if ( this.IsHot && _Colors.ShowHotArrow ) 
			{
				lBrush = _Brushes.HotArrow;
			}
			else if ( this.IsEnabled && _Colors.ShowArrow )
			{
				lBrush = _Brushes.Arrow;
			}
			else if ( this.IsDisabled && _Colors.ShowDisabledArrow )
			{
				lBrush = _Brushes.DisabledArrow;
			}
			return lBrush;
		}

		public bool IsEnabled
		{
			get { return _Divider.Enabled; }
		}

		public bool IsDisabled
		{
			get { return ! _Divider.Enabled; }
		}
					 
		public bool IsHot
		{
			get { return _Divider.IsHot; }
		}

		public bool IsDragging
		{
			// False once the drag is ending, so that paint shows the hot or normal look.
			get { return !_Divider.IsDragEnding && _Divider.IsDragging; }
		}
		
		private bool EnoughSpaceForThreeArrows
		{
			// Uses the same gap as the collapsed spacing in Prepare and needs strictly more than
			// the style minimum; height 60 and thickness 6 give a gap of 10.
			get { return ((_FillRectangle.Height - _Style.ArrowThickness * 3)/4)>_Style.MinimumSpaceBetweenArrows; }
		}

		public LeftRightDivider Divider
		{
			get { return _Divider; }
		}
		
		public DividerColors Colors
		{
			get { return _Colors; }
		}
		
		public DividerBrushes Brushes
		{
			get { return _Brushes; }
		}

		public DividerPens Pens
		{
			get { return _Pens; }
		}
 		
		public System.Drawing.Rectangle AccentRectangle
		{
			// Set only when Prepare runs while the divider is collapsed.
			get { return _ExpandableAccentRectangle; }
		}
		
		public Rectangle FillRectangle
		{
			get { return _FillRectangle; }
		}
	
		public Rectangle LineRectangle
		{
			get { return _LineRectangle; }
		}

		public int ArrowY
		{
			get { return _ArrowY; }
		}
		
		public int ArrowY2
		{
			get { return _ArrowY2; }
		}
			
		public int ArrowY3
		{
			get { return _ArrowY3; }
		}
		
		public int LeftArrowBase
		{
			get { return _LeftArrowBase; }
		}
		
		public int RightArrowBase
		{
			get { return _RightArrowBase; }
		}
		
	}
}
