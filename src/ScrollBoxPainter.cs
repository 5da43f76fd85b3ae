using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
	/// <summary>
	/// You can use the ScrollBoxPainter to paint ScrollBoxes.  To construct it
	/// you must at least specify a set of ScrollBoxColors.  Grabbing a specific
	/// set of colors is the key property here.  The paint will use those specific
	/// colors until you change the colors.
	/// </summary>
	public class ScrollBoxPainter : Painter
	{
		private ScrollBox _ScrollBox;
		private ScrollBoxColors _Colors;
		private ScrollBoxBrushes _Brushes;
		private ScrollBoxPens _Pens;

		private Rectangle _DeadAreaRectangle;
		private Rectangle _BorderRectangle;

		private Point _AccentPoint1;
		private Point _AccentPoint2;
		private Point _AccentPoint3;
		private Point _AccentPoint4;

		#region Paint Methods

		/// <summary>
		/// The corner square is painted only when both bars are visible. With either one hidden,
		/// the square belongs to the content or does not exist.
		/// </summary>
		public void PaintDeadArea(Graphics aGraphics)
		{
			if(_ScrollBox.VerticalScrollBar.Visible && _ScrollBox.HorizontalScrollBar.Visible)
			{
				// The fill goes down first so the two accent lines drawn next sit on top of it.
				aGraphics.FillRectangle(_Brushes.DeadArea, _DeadAreaRectangle);
				aGraphics.DrawLine(_Pens.DeadAreaAccent, _AccentPoint1, _AccentPoint2);
				aGraphics.DrawLine(_Pens.DeadAreaAccent, _AccentPoint3, _AccentPoint4);
			}
		}

		/// <summary>
		/// The enabled state comes from ParentEnabled. When the matching Show flag for the current
		/// state is off, no border is drawn.
		/// </summary>
		public void PaintBorder(Graphics aGraphics)
		{
			if(IsEnabled && _Colors.ShowBorder)
			{
				aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
			}
			else if(IsDisabled && _Colors.ShowDisabledBorder)
			{
				aGraphics.DrawRectangle(_Pens.DisabledBorder, _BorderRectangle);
			}
		}

		#endregion

		#region Overridings

		/// <summary>
		/// The dead area is the corner square right of the horizontal bar and below the vertical
		/// one; its accent lines run along its top and left edges.
		/// </summary>
		public override void Prepare(Graphics aGraphics, Control aControl)
		{
			_ScrollBox = (ScrollBox)aControl;
			_Colors = _ScrollBox.Colors;
			_Brushes = new ScrollBoxBrushes(_Colors);
			_Pens = new ScrollBoxPens(_Colors);
			_BorderRectangle = _ScrollBox.Bounds.AsZeroBasisDrawRectangle;
			_DeadAreaRectangle = new Rectangle(_ScrollBox.VerticalScrollBar.Bounds.Left, _ScrollBox.HorizontalScrollBar.Bounds.Top, _ScrollBox.VerticalScrollBar.Bounds.Width, _ScrollBox.HorizontalScrollBar.Bounds.Height);
			_AccentPoint1 = _DeadAreaRectangle.Location;
			_AccentPoint2 = new Point(_DeadAreaRectangle.Right - 1, _DeadAreaRectangle.Top);
			_AccentPoint3 = _DeadAreaRectangle.Location;
			_AccentPoint4 = new Point(_DeadAreaRectangle.Left, _DeadAreaRectangle.Bottom - 1);
		}

		/// <summary>
		/// Dead area before border, so the border outline stays on top of the corner fill.
		/// </summary>
		public override void Paint(Graphics aGraphics, Control aControl)
		{
			PaintDeadArea(aGraphics);
			PaintBorder(aGraphics);
		}

		/// <summary>
		/// Drops every reference taken for one paint pass. After this call the paint methods cannot
		/// run until the fields are set again.
		/// </summary>
		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			_ScrollBox = null;
			_Colors = null;
			_Brushes = null;
			_Pens = null;
		}

		#endregion

		#region Value Properties

		private bool IsEnabled{get{return(_ScrollBox.ParentEnabled);}}
		private bool IsDisabled{get{return(!(_ScrollBox.ParentEnabled));}}

		#endregion

		#region Other Properties

		public ScrollBox ScrollBox{get{return(_ScrollBox);}}
		public ScrollBoxColors Colors{get{return(_Colors);}}
		public ScrollBoxBrushes PainterBrushes{get{return(_Brushes);}}
		public ScrollBoxPens PainterPens{get{return(_Pens);}}

		#endregion

		#region PreCalculated Properties

		public Rectangle DeadAreaRectangle{get{return(_DeadAreaRectangle);}}
		public Rectangle BorderRectangle{get{return(_BorderRectangle);}}

		public Point AccentPoint1{get{return(_AccentPoint1);}}
		public Point AccentPoint2{get{return(_AccentPoint2);}}
		public Point AccentPoint3{get{return(_AccentPoint3);}}
		public Point AccentPoint4{get{return(_AccentPoint4);}}

		#endregion
	}
}
