/*
 * Paints a divider that collapses to the left. Prepare caches the divider, its colours, style,
 * brush and pen sets, and works out the fill, line and accent rectangles and three arrow rows from
 * its bounds and the arrow guide. Paint always lays the fill first. While collapsed it then draws
 * the line at the left edge, an accent band and right-pointing arrows; while open it draws a
 * stepped accent near the right edge and one left-pointing arrow. Cleanup drops the references, so
 * Prepare must come first again. Each element picks one look in the order drag, hot, enabled,
 * disabled, and a state whose Show flag is off falls through to the next.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class LeftDividerPainter : quavono.Painter
	{
		private LeftDivider _Divider;
		
		private DividerColors _Colors;
		
		private DividerBrushes _Brushes;
		private DividerPens _Pens; 
		
		private GridBagStyle _Style;
		private Rectangle _FillRectangle;
		private Rectangle _ArrowRectangle;
		private int _ArrowY;
		private int _ArrowY2;
		private int _ArrowY3;
		private Rectangle _LineRectangle;
		private Rectangle _ExpandableAccentRectangle;
		
		public override void Paint( Graphics aGraphics, Control aControl )
		{
			this.PaintFill( aGraphics );
			if ( _Divider.Collapsed )
			{
				this.PaintLineExpandable( aGraphics );
				this.PaintAccentExpandable( aGraphics );
				this.PaintArrowExpandable( aGraphics );		 	
			}
			else
			{
				this.PaintLineCollapsible( aGraphics );
				this.PaintAccentCollapsible( aGraphics );
				this.PaintArrowCollapsible( aGraphics );		 	
			}	 
		}
		
		/// <summary>
		/// The first arrow sits on the arrow guide and the other two one gap and one arrow above and
		/// below it, which spreads three arrows evenly when the guide is the middle. The line lies
		/// under the arrows' base: left while collapsed, right while open.
		/// </summary>
		public override void Prepare( Graphics aGraphics, Control aControl )
		{
			_Divider = (LeftDivider) aControl;
			_Colors = _Divider.Colors;
			_Brushes = new DividerBrushes( _Colors );
			_Pens = new DividerPens( _Colors );
			_Style = _Divider.Style;
			_FillRectangle = _Divider.Bounds.AsZeroBasisRectangle;
			_ArrowY = _Divider.ArrowGuide.ArrowY;
			// Four equal gaps around three arrows share the height left over, and the step is one
			// gap plus one arrow. With height 100 and thickness 6, (100-18)/4 = 20, so the step is
			// 26 and the rows sit at guide-26, guide and guide+26; integer division drops any
			// remainder.
			int lSpacing = ( _FillRectangle.Height - _Style.ArrowThickness * 3 ) / 4 + _Style.ArrowThickness;
			_ArrowY2 = _ArrowY - lSpacing;
			_ArrowY3 = _ArrowY + lSpacing;
			// The same 30 pixel band the divider uses as its hot zone.
			_ArrowRectangle = new Rectangle( 0, _ArrowY - 15, _FillRectangle.Width, 30 );
			// With width 8 and border 2, the collapsed line covers x 0 to 2 and the open one x 6
			// to 8.
			_LineRectangle = new Rectangle( _Divider.Collapsed ? 0 : _FillRectangle.Width - _Style.BorderThickness, 0, _Style.BorderThickness, _FillRectangle.Height );
			// Sits just right of the collapsed line; only the expandable accent painting reads it.
			_ExpandableAccentRectangle = new Rectangle( _Style.BorderThickness, 0, _Style.AccentThickness, _FillRectangle.Height );
		}
		
		public override void Cleanup( Graphics aGraphics, Control aControl )
		{
			// Only references are cleared. The rectangles and arrow rows keep their values until
			// the next Prepare, and the state properties throw until then because they read the
			// divider.
			_Divider = null;
			_Colors = null;
			_Brushes = null;
			_Pens = null;
			_Style = null;
		}
		
		protected void PaintFill( Graphics aGraphics )
		{
			// Drag outranks hot. A translucent drag or hot fill is laid over the normal fill, when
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
		
		public Pen SelectAccentPen()
		{
			// A dragging divider whose drag accent is hidden falls through to the hot or normal
			// pen. Null means no flag matched, and the accent painting then draws nothing.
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
			
			// Same priority as the accent pen; a null result makes the arrow drawing methods skip
			// the polygon.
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
			
		protected void PaintLineExpandable( Graphics aGraphics )
		{
			// Fills the line rectangle, which Prepare placed at x 0 because this path runs only
			// while collapsed.
			if( this.IsDragging && _Colors.ShowDragLine ) 
			{
				aGraphics.FillRectangle( this.Brushes.DragLine, _LineRectangle );
			}
			else if ( this.IsHot && _Colors.ShowHotLine ) 
			{
				aGraphics.FillRectangle( this.Brushes.HotLine, _LineRectangle );
									 
			}
			else if ( this.IsEnabled && _Colors.ShowLine )
			{
				aGraphics.FillRectangle( this.Brushes.Line, _LineRectangle );
			}
			else if ( this.IsDisabled && _Colors.ShowDisabledLine ) 
			{
				aGraphics.FillRectangle( this.Brushes.DisabledLine, _LineRectangle );
			}
		}
		
		public void PaintAccentExpandable( Graphics aGraphics )
		{
			// Fills a band AccentThickness wide, just right of the left line.
			if( this.IsDragging && _Colors.ShowDragAccent ) 
			{
				aGraphics.FillRectangle( this.Brushes.DragAccent, _ExpandableAccentRectangle );
			}
			else if ( this.IsHot && _Colors.ShowHotAccent ) 
			{
				aGraphics.FillRectangle( this.Brushes.HotAccent, _ExpandableAccentRectangle );
									 
			}
			else if ( this.IsEnabled && _Colors.ShowAccent )
			{
				aGraphics.FillRectangle( this.Brushes.Accent, _ExpandableAccentRectangle );
			}
			else if ( this.IsDisabled && _Colors.ShowDisabledAccent ) 
			{
				aGraphics.FillRectangle( this.Brushes.Accent, _ExpandableAccentRectangle );
			}
		}
		
		public void PaintArrowExpandable( Graphics aGraphics )
		{
			// The guide arrow is drawn whenever a brush is chosen, and the other two rows only
			// when there is room. With height 60 and thickness 6 the gap is (60-18)/4 = 10, so a
			// minimum of 15 leaves one arrow.
			this.DrawRightArrow( aGraphics, _ArrowY );
			if ( EnoughSpaceForThreeArrows )
			{
				this.DrawRightArrow( aGraphics, _ArrowY2 );
				this.DrawRightArrow( aGraphics, _ArrowY3 );
			}
		}
		
		protected void PaintLineCollapsible( Graphics aGraphics )
		{
			// Fills the line rectangle, which Prepare placed against the right edge because this
			// path runs only while open.
			if( this.IsDragging && _Colors.ShowDragLine ) 
			{
				aGraphics.FillRectangle( this.Brushes.DragLine, _LineRectangle );
			}
			else if ( this.IsHot && _Colors.ShowHotLine ) 
			{
				aGraphics.FillRectangle( this.Brushes.HotLine, _LineRectangle );
									 
			}
			else if ( this.IsEnabled && _Colors.ShowLine )
			{
				aGraphics.FillRectangle( this.Brushes.Line, _LineRectangle );
			}
			else if ( this.IsDisabled && _Colors.ShowDisabledLine ) 
			{
				aGraphics.FillRectangle( this.Brushes.DisabledLine, _LineRectangle );
			}
		}
		
		public void PaintAccentCollapsible( Graphics aGraphics )
		{
			Pen lAccentPen = SelectAccentPen();
			
			if ( lAccentPen != null ) 
			{
				// Three columns at 5, 4 and 3 pixels from the right edge stop 10, 8 and 6 pixels
				// above the guide and resume 11, 9 and 7 below it, leaving a stepped notch around
				// the arrow. With the guide at 50 they end at 40, 42 and 44 and restart at 61, 59
				// and 57, around the arrow's span of 45 to 55.
				aGraphics.DrawLine( 
					lAccentPen, 
					new Point( _FillRectangle.Width - 5, 0 ), 
					new Point( _FillRectangle.Width - 5, _ArrowY - 10 ));
	 			aGraphics.DrawLine( 
					lAccentPen, 
					new Point( _FillRectangle.Width - 4, 0 ), 
					new Point( _FillRectangle.Width - 4, _ArrowY - 8 ));
				aGraphics.DrawLine( 
					lAccentPen, 
					new Point( _FillRectangle.Width - 3, 0 ), 
					new Point( _FillRectangle.Width - 3, _ArrowY - 6 ));

				aGraphics.DrawLine( 
					lAccentPen, 
					new Point( _FillRectangle.Width - 5, _FillRectangle.Height - 1), 
					new Point( _FillRectangle.Width - 5, _ArrowY + 11 ));
	 			aGraphics.DrawLine( 
					lAccentPen, 
					new Point( _FillRectangle.Width - 4, _FillRectangle.Height - 1 ), 
					new Point( _FillRectangle.Width - 4, _ArrowY + 9 ));
				aGraphics.DrawLine( 
					lAccentPen, 
					new Point( _FillRectangle.Width - 3, _FillRectangle.Height - 1 ), 
					new Point( _FillRectangle.Width - 3, _ArrowY + 7 ));
			}
		}
			
		public void PaintArrowCollapsible( Graphics aGraphics )
		{
			this.DrawLeftArrow( aGraphics, _ArrowY );
		}

		public void DrawRightArrow( Graphics aGraphics, int aY )
		{
			Brush lBrush = SelectArrowBrush();
			if ( lBrush != null )
			{
				// Points p2 and p3 coincide, so the polygon is a triangle with its base at the
				// border's inner edge from aY-5 to aY+4 and its tip at the fixed x of 6. With
				// border 2 the arrow is 4 pixels deep. Repeating p1 closes the outline.
				Point p1 = new Point( _Style.BorderThickness, aY-5 );
				Point p2 = new Point( 6, aY );
				Point p3 = new Point( 6, aY );
				Point p4 = new Point( _Style.BorderThickness, aY+4 );
				Point[] lPoints = new Point[]{p1, p2, p3, p4, p1};	
				aGraphics.FillPolygon( lBrush, lPoints);
			}
		}
		
		public void DrawLeftArrow( Graphics aGraphics, int aY )
		{
			Brush lBrush = SelectArrowBrush();
			if ( lBrush != null )
			{
				// Mirrors the right arrow from the right edge, but p2 and p3 differ by a pixel,
				// giving a two-pixel flat tip and a span from aY-5 to aY+5.
				Point p1 = new Point( _FillRectangle.Width - _Style.BorderThickness, aY-5 );
				Point p2 = new Point( _FillRectangle.Width - 6, aY );
				Point p3 = new Point( _FillRectangle.Width - 6, aY + 1 );
				Point p4 = new Point( _FillRectangle.Width - _Style.BorderThickness, aY+5 );
				Point[] lPoints = new Point[]{p1, p2, p3, p4, p1};	
				aGraphics.FillPolygon( lBrush, lPoints );
			}
		}
				
	
		public bool EnoughSpaceForThreeArrows
		{
			// Uses the same gap as Prepare's spacing and needs it strictly above the style
			// minimum.
			get { return ((_FillRectangle.Height - _Style.ArrowThickness * 3)/4)>_Style.MinimumSpaceBetweenArrows; }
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
			// Goes false once the drag is ending, so that paint already shows the hot or normal
			// look.
			get { return !_Divider.IsDragEnding && _Divider.IsDragging; }
		}
		
		public LeftDivider LeftDivider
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

		public Rectangle FillRectangle
		{
			get { return _FillRectangle; }
		}

		public Rectangle ArrowRectangle
		{
			get { return _ArrowRectangle; }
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

		
		public Rectangle LineRectangle
		{
			get { return _LineRectangle; }
		}
		
	}
}
