/*
 * Paints a label's background and border in the Painter cycle. Prepare caches the label, its
 * colours, the brush and pen sets and two rectangles taken from its bounds; Paint fills and then
 * strokes the border; Cleanup drops the references. Prepare must run before Paint, since the state
 * properties read the cached label. Fill and border each pick one look in the order hot, enabled,
 * disabled, and draw nothing when that look's Show flag is off.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class LabelPainter : quavono.Painter
	{
		private Label _Label;
		
		private TextControl _TextControl;
		
		private LabelColors _Colors;
		
		private LabelBrushes _Brushes;
		private LabelPens _Pens;
		
		private Rectangle _FillRectangle;
		private Rectangle _BorderRectangle;
		
		public void PaintFill( Graphics aGraphics )
		{
			// A translucent hot fill is laid over the normal fill, when that is shown, so it
			// blends with the label's usual colour instead of with whatever lies behind.
			if ( this.IsHot && _Colors.ShowHotFill ) 
			{
				if ( _Colors.ShowFill && IsTranslucent( _Colors.HotFill ) )
				{
					using ( Brush brush = _Brushes.Fill ) aGraphics.FillRectangle( brush, _FillRectangle );
				}	
				using ( Brush brush = _Brushes.HotFill ) aGraphics.FillRectangle( brush, _FillRectangle );
											 
			}
			else if ( this.IsEnabled && _Colors.ShowFill )
			{
				using ( Brush brush = _Brushes.Fill ) aGraphics.FillRectangle( brush, _FillRectangle );
			}
			else if ( this.IsDisabled && _Colors.ShowDisabledFill )
			{
				using ( Brush brush = _Brushes.DisabledFill ) aGraphics.FillRectangle( brush, _FillRectangle );
			}
			
		}

		public void PaintBorder( Graphics aGraphics )
		{
			
			if ( this.IsHot && _Colors.ShowHotBorder )
			{
				using ( Pen pen = _Pens.HotBorder ) aGraphics.DrawRectangle( pen, _BorderRectangle );
			}
			else if ( this.IsEnabled && _Colors.ShowBorder)
			{
				using ( Pen pen = _Pens.Border ) aGraphics.DrawRectangle( pen, _BorderRectangle );
			}
			else if ( this.IsDisabled && _Colors.ShowDisabledBorder )
			{
				using ( Pen pen = _Pens.DisabledBorder ) aGraphics.DrawRectangle( pen, _BorderRectangle );
			}	
		}
		
		public override void Prepare( Graphics aGraphics, Control aControl )
		{
			_Label = (Label) aControl;
			_TextControl = ((ITextControl)_Label).TextControl;
			_Colors = _Label.Colors;
			_Brushes = new LabelBrushes( _Colors );
			_Pens = new LabelPens( _Colors );
			_FillRectangle = _Label.Bounds.AsZeroBasisRectangle;
			// The border keeps its own rectangle because DrawRectangle strokes out to x+width and
			// y+height, one pixel past what FillRectangle covers.
			_BorderRectangle = _Label.Bounds.AsZeroBasisDrawRectangle; 
		}
		
		public override void Paint( Graphics aGraphics, Control aControl )
		{
			PaintFill(aGraphics);
			PaintBorder(aGraphics);
		}
		
		public override void Cleanup( Graphics aGraphics, Control aControl )
		{
			_Label = null;
			_TextControl = null;
			_Colors = null;
			_Brushes = null;
			_Pens = null;
		}
		 
		public bool IsEnabled
		{
			// Enabled state follows ParentEnabled, not the label's own flag, and IsDisabled is its
			// negation, so exactly one of the two holds.
			get { return _Label.ParentEnabled; }
		}

		public bool IsDisabled
		{
			get { return ! _Label.ParentEnabled; }
		}
					 
		public bool IsHot
		{
			get { return _Label.IsHot; }
		}

		public Label Label
		{
			get { return _Label; }
		}
		
		public LabelColors Colors
		{
			get { return _Colors; }
		}
		
		public LabelBrushes PainterBrushes
		{
			get { return _Brushes; }
		}

		public LabelPens PainterPens
		{
			get { return _Pens; }
		}



		public Rectangle FillRectangle
		{
			get { return _FillRectangle; }
		}

		public Rectangle BorderRectangle
		{
			get { return _BorderRectangle; }
		}
	}
}
