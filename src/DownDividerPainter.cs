/*
 * Paints a DownDivider in three calls: Prepare caches the divider, its colors, brush and pen
 * factories, style and computed geometry in fields, Paint uses them, and Cleanup drops the object
 * references. Paint starts with the fill. It then draws either up arrows with a bottom line and
 * accent strip while the divider is collapsed, or one down arrow with a top line and stepped
 * accent lines while it is open. Each part picks its color by the same precedence (drag, hot,
 * enabled, disabled), taking the first whose state holds and whose Show flag is on.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class DownDividerPainter : Painter
	{
		private DownDivider   _Divider;
		private DividerColors _Colors;
		private DividerBrushes _Brushes;
		private DividerPens    _Pens;
		
		private GridBagStyle   _Style;
		
		private Rectangle _FillRectangle;
		private Rectangle _ArrowRectangle;
		
		private int       _ArrowX;
		private int       _ArrowX2;
		private int       _ArrowX3;
		
		private Rectangle _LineRectangle;
		private Rectangle _ExpandableAccentRectangle;

		/// <summary>
		/// Paint depends on fields set by Prepare; called after Cleanup, it fails on the nulled
		/// _Divider.
		/// </summary>
		public override void Paint(Graphics aGraphics, Control aControl)
		{
			PaintFill(aGraphics);
			
			if(_Divider.Collapsed)
			{
				PaintLineExpandable(aGraphics);
				PaintAccentExpandable(aGraphics);
				PaintArrowExpandable(aGraphics);
			}
			else
			{
				PaintLineCollapsible(aGraphics);
				PaintAccentCollapsible(aGraphics);
				PaintArrowCollapsible(aGraphics);
			}
		}
		
		/// <summary>
		/// Mirror of the up divider: the line lies under the arrows' base, bottom while collapsed
		/// and top while open, and the extra arrows sit one gap and one arrow either side of the
		/// guided one.
		/// </summary>
		public override void Prepare(Graphics aGraphics, Control aControl)
		{
			_Divider = (DownDivider)aControl;
			_Colors  = _Divider.Colors;
			_Brushes = new DividerBrushes(_Colors);
			_Pens    = new DividerPens(_Colors);
			_Style   = _Divider.Style;
			_FillRectangle = _Divider.Bounds.AsZeroBasisRectangle;
			_ArrowX  = _Divider.ArrowGuide.ArrowX;
			// For example, Width 100 and ArrowThickness 5 give (100 - 15) / 4 = 21 in integer
			// division and a spacing of 26, so with ArrowX 50 the side arrows sit at 24 and 76.
			int spacing = (_FillRectangle.Width - _Style.ArrowThickness * 3) / 4 + _Style.ArrowThickness;
			_ArrowX2 = _ArrowX - spacing;
			_ArrowX3 = _ArrowX + spacing;
			_ArrowRectangle = new Rectangle(_ArrowX - 15, 0, 30, _FillRectangle.Height);
			// The line position is fixed here from Collapsed, so Prepare must run after Collapsed
			// has its value for this paint. With Height 20 and BorderThickness 1, a collapsed
			// divider gets its line at row 19.
			_LineRectangle = new Rectangle(0, _Divider.Collapsed ? _FillRectangle.Height - _Style.BorderThickness : 0, _FillRectangle.Width, _Style.BorderThickness);
			// Sits directly above the bottom line: Height 20, BorderThickness 1 and
			// AccentThickness 2 put it at rows 17 and 18.
			_ExpandableAccentRectangle = new Rectangle(0, _FillRectangle.Height - _Style.BorderThickness - _Style.AccentThickness, _FillRectangle.Width, _Style.AccentThickness);
		}
		
		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			// Style, rectangles and arrow positions are not cleared; they keep their last values
			// until the next Prepare.
			_Divider = null;
			_Colors  = null;
			_Brushes = null;
			_Pens    = null;
		}
		
		protected void PaintFill(Graphics aGraphics)
		{
			// The chain is else-if, so a hot divider with ShowHotFill off falls through to plain
			// Fill when it is enabled and ShowFill is on. A translucent drag or hot color is laid
			// over Fill, not over what was painted before.
			if(IsDragging && _Colors.ShowDragFill)
			{
				if(_Colors.ShowFill && IsTranslucent(_Colors.DragFill))
				{
					aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
				}
				aGraphics.FillRectangle(_Brushes.DragFill, _FillRectangle);
			}
			else if(IsHot && _Colors.ShowHotFill)
			{
				if(_Colors.ShowFill && IsTranslucent(_Colors.HotFill))
				{
					aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
				}	
				aGraphics.FillRectangle(_Brushes.HotFill, _FillRectangle);
			}
			else if(IsEnabled && _Colors.ShowFill)
			{
				aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
			}
			else if(IsDisabled && _Colors.ShowDisabledFill)
			{
				aGraphics.FillRectangle(_Brushes.DisabledFill, _FillRectangle);
			}
		}
		
		/// <summary>
		/// Returns a new pen for the first state that applies and is shown, or null when none does,
		/// in which case PaintAccentCollapsible draws nothing.
		/// </summary>
		public Pen SelectAccentPen()
		{
			Pen p = null;
			
			if(IsDragging && _Colors.ShowDragAccent)
			{
				p = _Pens.DragAccent;
			}
			else if(IsHot && _Colors.ShowHotAccent)
			{
				p = _Pens.HotAccent;
			}
			else if(IsEnabled && _Colors.ShowAccent)
			{
				p = _Pens.Accent;
			}
			else if(IsDisabled && _Colors.ShowDisabledAccent)
			{
				p = _Pens.DisabledAccent;
			}
			
			return p;
		}
		
		public Brush SelectArrowBrush()
		{
			Brush b = null;
			
			if(IsDragging && _Colors.ShowDragArrow)
			{
				b = _Brushes.DragArrow;
			}
			else if(IsHot && _Colors.ShowHotArrow)
			{
				b = _Brushes.HotArrow;
			}
			else if(IsEnabled && _Colors.ShowArrow)
			{
				b = _Brushes.Arrow;
			}
			else if(IsDisabled && _Colors.ShowDisabledArrow)
			{
				b = _Brushes.DisabledArrow;
			}
			
			return b;
		}
		
		protected void PaintLineExpandable(Graphics aGraphics)
		{
			if(IsDragging && _Colors.ShowDragLine)
			{
				aGraphics.FillRectangle(_Brushes.DragLine, _LineRectangle);
			}
			else if(IsHot && _Colors.ShowHotLine)
			{
				aGraphics.FillRectangle(_Brushes.HotLine, _LineRectangle);
			}
			else if(IsEnabled && _Colors.ShowLine)
			{
				aGraphics.FillRectangle(_Brushes.Line, _LineRectangle);
			}
			else if(IsDisabled && _Colors.ShowDisabledLine)
			{
				aGraphics.FillRectangle(_Brushes.DisabledLine, _LineRectangle);
			}
		}
		
		public void PaintAccentExpandable(Graphics aGraphics)
		{	
			if(IsDragging && _Colors.ShowDragAccent)
			{
				aGraphics.FillRectangle(_Brushes.DragAccent, _ExpandableAccentRectangle);
			}
			else if(IsHot && _Colors.ShowHotAccent)
			{
				aGraphics.FillRectangle(_Brushes.HotAccent, _ExpandableAccentRectangle);
			}
			else if(IsEnabled && _Colors.ShowAccent)
			{
				aGraphics.FillRectangle(_Brushes.Accent, _ExpandableAccentRectangle);
			}
			else if(IsDisabled && _Colors.ShowDisabledAccent)
			{
				aGraphics.FillRectangle(_Brushes.DisabledAccent, _ExpandableAccentRectangle);
			}
		}

		public void PaintArrowExpandable(Graphics aGraphics)
		{
			DrawUpArrow(aGraphics, _ArrowX);
			if(EnoughSpaceForThreeArrows())
			{
				DrawUpArrow(aGraphics, _ArrowX2);
				DrawUpArrow(aGraphics, _ArrowX3);
			}
		}
		
		
		protected void PaintLineCollapsible(Graphics aGraphics)
		{
			if(IsDragging && _Colors.ShowDragLine)
			{
				aGraphics.FillRectangle(_Brushes.DragLine, _LineRectangle);
			}
			else if(IsHot && _Colors.ShowHotLine)
			{
				aGraphics.FillRectangle(_Brushes.HotLine, _LineRectangle);
			}
			else if(IsEnabled && _Colors.ShowLine)
			{
				aGraphics.FillRectangle(_Brushes.Line, _LineRectangle);
			}
			else if(IsDisabled && _Colors.ShowDisabledLine)
			{
				aGraphics.FillRectangle(_Brushes.DisabledLine, _LineRectangle);
			}
		}
		
		public void PaintAccentCollapsible(Graphics aGraphics)
		{	
			Pen p = SelectAccentPen();
				
			if(p != null)
			{
				// Rows at y 2, 3 and 4 stop 2 more pixels short of ArrowX on each side per row
				// down. With ArrowX 50, row 2 stays open from 44 to 55 and row 4 from 40 to 59.
				aGraphics.DrawLine(
					p,
					new Point(0, 2),
					new Point(_ArrowX - 7, 2));
				
				aGraphics.DrawLine(
					p,
					new Point(0, 3),
					new Point(_ArrowX - 9, 3));
				
				aGraphics.DrawLine(
					p,
					new Point(0, 4),
					new Point(_ArrowX - 11, 4));
				
				
				
				aGraphics.DrawLine(
					p,
					new Point(_ArrowX + 6, 2),
					new Point(_FillRectangle.Width - 1, 2));
				
				aGraphics.DrawLine(
					p,
					new Point(_ArrowX + 8, 3),
					new Point(_FillRectangle.Width - 1, 3));
				
				aGraphics.DrawLine(
					p,
					new Point(_ArrowX + 10, 4),
					new Point(_FillRectangle.Width - 1, 4));
			}
		}
		
		public void PaintArrowCollapsible(Graphics aGraphics)
		{
			DrawDownArrow(aGraphics, _ArrowX);
		}
		
		/// <summary>
		/// Fills a triangle with its base from aX - 4 to aX + 4 at y = BorderThickness and its tip
		/// at (aX, 6), so the arrow points down from the top edge.
		/// </summary>
		private void DrawDownArrow(Graphics aGraphics, int aX)
		{
			Brush b = SelectArrowBrush();
			
			if(b != null)
			{
				Point p1 = new Point(aX - 4, _Style.BorderThickness);
				Point p2 = new Point(aX    , 6);
				Point p3 = new Point(aX    , 6);
				Point p4 = new Point(aX + 4, _Style.BorderThickness);
				
				Point[] array = new Point[5]
				{
					p1,
					p2,
					p3, 
					p4,
					p1
				};
				
				aGraphics.FillPolygon(b, array); 
			}
		}
		
		private void DrawUpArrow(Graphics aGraphics, int aX)
		{
			Brush b = SelectArrowBrush();
			
			if(b != null)
			{
				// The base sits on the top edge of the bottom line and the tip ArrowThickness + 1
				// above it. Height 20, BorderThickness 1 and ArrowThickness 5 give a base at y 19
				// and a tip at y 13.
				int y1 = (_FillRectangle.Height - _Style.BorderThickness);
				int y2 = y1 - (_Style.ArrowThickness + 1);
				
				Point p1 = new Point(aX - 5, y1);
				Point p2 = new Point(aX    , y2);
				Point p3 = new Point(aX    , y2);
				Point p4 = new Point(aX + 5, y1);
				
				Point[] array = new Point[5]
				{
					p1,
					p2,
					p3, 
					p4,
					p1
				};

				aGraphics.FillPolygon(b, array); 
			}
		}
		
		private bool EnoughSpaceForThreeArrows()
		{
			// Uses the same gap as the spacing in Prepare and needs it strictly greater than the
			// minimum: with a gap of 21, a minimum of 21 gives one arrow and 20 gives three.
			return (    _FillRectangle.Width
					 - _Style.ArrowThickness * 3
					) / 4
					>
					_Style.MinimumSpaceBetweenArrows;
		}
		
		public bool IsEnabled
		{
			get{return _Divider.Enabled;}
		}
		
		public bool IsDisabled
		{
			// This is always the opposite of IsEnabled, so the last branch of each color chain is
			// reached only for a disabled divider.
			get{return !_Divider.Enabled;}
		}
		
		public bool IsHot
		{
			get{return _Divider.IsHot;}
		}
		
		public bool IsDragging
		{
			// Drag colors stop applying once IsDragEnding is set, even while IsDragging is still
			// true.
			get{return (! _Divider.IsDragEnding) && _Divider.IsDragging;}
		}
		
		/// <summary>
		/// The accessors below return what Prepare cached, and the first four are null after
		/// Cleanup.
		/// </summary>
		public DownDivider Divider
		{
			get{return _Divider;}
		}
		
		public DividerColors Colors
		{
			get{return _Colors;}
		}
		
		public DividerBrushes Brushes
		{
			get{return  _Brushes;}
		}
		
		public DividerPens Pens
		{
			get{return _Pens;}
		}
		
		public Rectangle FillRectangle
		{
			get{return _FillRectangle;}
		}
		
		public Rectangle ArrowRectangle
		{	
			get{return _ArrowRectangle;}
		}
		
		public int ArrowX
		{
			get{return _ArrowX;}
		}
		
		public int ArrowX2
		{
			get{return _ArrowX2;}
		}
		
		public int ArrowX3
		{
			get{return _ArrowX3;}
		}
		
		public Rectangle LineRectangle
		{
			get{return _LineRectangle;}
		}
	}
}
