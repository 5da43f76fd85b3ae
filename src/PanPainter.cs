/*
 * Paints a Pan control as a fill followed by a one-pixel outline, each in its hot, enabled or
 * disabled colour. Prepare caches the control, its colours, new brush and pen factories and two
 * rectangles taken from the control's bounds. Paint then reads only that cached state, so Prepare
 * must run first for each paint. Cleanup drops the cached references, so IsHot, IsEnabled and
 * IsDisabled fail with a null reference until the next Prepare.
 */
using System.Windows.Forms;
using System.Drawing;

namespace quavono
{
	public class PanPainter : Painter
	{
		private Pan _Pan;
		private PanColors _Colors;
		private PanBrushes _Brushes;
		private PanPens _Pens;
		private Rectangle _FillRectangle;
		private Rectangle _BorderRectangle;
		
		protected void PaintFill(Graphics aGraphics)
		{
			// Hot state wins over enabled or disabled; with ShowHotFill off, a hot enabled Pan
			// gets the normal fill below instead.
			if (IsHot && _Colors.ShowHotFill)
			{
				// When the hot colour is translucent, the normal fill goes down first so the hot
				// colour blends over it rather than over whatever lies behind the control.
				if (_Colors.ShowFill && IsTranslucent(_Colors.HotFill))
				{
					// Each brush is disposed as soon as its one rectangle is filled.
					using (Brush brush = _Brushes.Fill)
					{
						aGraphics.FillRectangle(brush, _FillRectangle);
					}
				}
				using (Brush brush = _Brushes.HotFill)
				{
					aGraphics.FillRectangle(brush, _FillRectangle);
				}
			}
			else if (IsEnabled && _Colors.ShowFill)
			{
				using (Brush brush = _Brushes.Fill)
				{
					aGraphics.FillRectangle(brush, _FillRectangle);
				}
			}
			else if (IsDisabled && _Colors.ShowDisabledFill)
			{
				using (Brush brush = _Brushes.DisabledFill)
				{
					aGraphics.FillRectangle(brush, _FillRectangle);
				}
			}
		}
		
		protected void PaintBorder(Graphics aGraphics)
		{
			// Borders follow the same hot, enabled, disabled priority as fills, but without
			// blending, since only one outline is drawn.
			if (IsHot && _Colors.ShowHotBorder)
			{
				using (Pen pen = _Pens.HotBorder)
				{
					aGraphics.DrawRectangle(pen, _BorderRectangle);
				}
			}
			else if (IsEnabled && _Colors.ShowBorder)
			{
				using (Pen pen = _Pens.Border)
				{
					aGraphics.DrawRectangle(pen, _BorderRectangle);
				}
			}
			else if (IsDisabled && _Colors.ShowDisabledBorder)
			{
				using (Pen pen = _Pens.DisabledBorder)
				{
					aGraphics.DrawRectangle(pen, _BorderRectangle);
				}
			}
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if the painter is given any control other than a
		/// Pan.
		/// </summary>
		public override void Prepare(Graphics aGraphics, Control aControl)
		{
			_Pan = (Pan)aControl;
			_Colors = _Pan.Colors;
			_Brushes = new PanBrushes(_Colors);
			_Pens = new PanPens(_Colors);
			_FillRectangle = _Pan.Bounds.AsZeroBasisRectangle;
			_BorderRectangle = _Pan.Bounds.AsZeroBasisDrawRectangle;
		}
		
		public override void Paint(Graphics aGraphics, Control aControl)
		{
			this.PaintFill(aGraphics);
			this.PaintBorder(aGraphics);
		}
		
		/// <summary>
		/// The two rectangles are left as they were and are overwritten by the next Prepare.
		/// </summary>
		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			_Pan = null;
			_Colors = null;
			_Brushes = null;
			_Pens = null;
		}
		
		/// <summary>
		/// Uses ParentEnabled rather than the control's own Enabled, and IsDisabled is its
		/// negation, so exactly one of the two holds.
		/// </summary>
		public bool IsEnabled
		{
			get
			{
				return _Pan.ParentEnabled;
			}
		}
		
		public bool IsDisabled
		{
			get
			{
				return !_Pan.ParentEnabled;		
			}
		}
		
		public bool IsHot
		{
			get
			{
				return _Pan.IsHot;
			}
		}

		public Pan Pan
		{
			get
			{
				return _Pan;
			}
		}
		
		public PanColors Colors
		{
			get
			{
				return _Colors;
			}
		}
		
		public PanBrushes PainterBrushes
		{
			get
			{
				return _Brushes;
			}
		}
		
		public PanPens PainterPens
		{
			get
			{
				return _Pens;
			}
		}
		
		public Rectangle FillRectangle
		{
			get
			{
				return _FillRectangle;
			}
		}
		
		public Rectangle BorderRectangle
		{
			get
			{
				return _BorderRectangle;
			}
		}
	}
}
