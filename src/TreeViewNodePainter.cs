/*
 * Paints one tree node, calling Prepare, Paint and Cleanup in that order. Prepare caches the
 * colors, the brush and pen factories, the fill and border rectangles and a StringFormat. Paint
 * draws the fill, then the border, then the text, choosing normal, disabled or hot colors from the
 * parent's enabled state and the node's hot state. Cleanup clears the references and disposes the
 * StringFormat.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class TreeViewNodePainter : Painter
	{
		private TreeViewNode _TreeViewNode;
		private TreeViewNodeColors _Colors;
		private TreeViewNodeBrushes _Brushes;
		private TreeViewNodePens _Pens;
		private Rectangle _FillRectangle;
		private Rectangle _BorderRectangle;
		private StringFormat _Format;

		/// <summary>
		/// Normal needs an enabled parent and ShowFill on; with an enabled parent and ShowFill off,
		/// neither the normal nor the disabled branches apply.
		/// </summary>
		private bool IsNormal
		{
			get {return _TreeViewNode.ParentEnabled && _Colors.ShowFill;}
		}

		private bool IsDisabled
		{
			get {return !_TreeViewNode.ParentEnabled;}
		}

		/// <summary>
		/// Hot depends only on the ShowHot flag and the node, not on the enabled state, so a hot
		/// node under a disabled parent still gets hot colors.
		/// </summary>
		private bool IsHot
		{
			get {return _Colors.ShowHot && _TreeViewNode.IsHot;}
		}

		protected void PaintFill(Graphics aGraphics)
		{
			if (IsNormal)
				{
				using (Brush lBrush = _Brushes.Fill)
					aGraphics.FillRectangle(lBrush, _FillRectangle);
				}
			else if (IsDisabled)
				{
				using (Brush lBrush = _Brushes.DisabledFill)
					aGraphics.FillRectangle(lBrush, _FillRectangle);
				}
			// This is not an else branch: the hot fill is painted over whichever base fill was
			// drawn.
			if (IsHot)
				{
				using (Brush lBrush = _Brushes.HotFill)
					aGraphics.FillRectangle(lBrush, _FillRectangle);
				}
		}

		protected void PaintBorder(Graphics aGraphics)
		{
			// A hot border needs its own flag as well; without it a hot node falls through to the
			// normal or disabled border.
			if (IsHot && _Colors.ShowHotBorder)
				{
				using (Pen lPen = _Pens.HotBorder)
					aGraphics.DrawRectangle(lPen, _BorderRectangle);
				}
			else if (IsNormal)
				{
				using (Pen lPen = _Pens.Border)
					aGraphics.DrawRectangle(lPen, _BorderRectangle);
				}
			else if (IsDisabled)
				{
				using (Pen lPen = _Pens.DisabledBorder)
					aGraphics.DrawRectangle(lPen, _BorderRectangle);
				}
		}

		protected void PaintText(Graphics aGraphics)
		{
			// Hot text takes precedence over both normal and disabled text.
			if (IsHot)
				{
				using (Brush lBrush = _Brushes.HotText)
					aGraphics.DrawString(_TreeViewNode.Text, _TreeViewNode.Font, lBrush, _FillRectangle, _Format);
				}
			else if (IsNormal)
				{
				using (Brush lBrush = _Brushes.Text)
					aGraphics.DrawString(_TreeViewNode.Text, _TreeViewNode.Font, lBrush, _FillRectangle, _Format);
				}
			else if (IsDisabled)
				{
				using (Brush lBrush = _Brushes.DisabledText)
					aGraphics.DrawString(_TreeViewNode.Text, _TreeViewNode.Font, lBrush, _FillRectangle, _Format);
				}
		}

		public override void Prepare(Graphics aGraphics, Control aControl)
		{
			_TreeViewNode = (TreeViewNode)aControl;
			_Colors = _TreeViewNode.Colors;
			_Brushes = new TreeViewNodeBrushes(_Colors);
			_Pens = new TreeViewNodePens(_Colors);
			_FillRectangle = _TreeViewNode.Bounds.AsZeroBasisRectangle;
			_BorderRectangle = _TreeViewNode.Bounds.AsZeroBasisDrawRectangle;
			_Format = new StringFormat();
		}

		public override void Paint(Graphics aGraphics, Control aControl)
		{
			PaintFill(aGraphics);
			PaintBorder(aGraphics);
			PaintText(aGraphics);
		}

		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			_TreeViewNode = null;
			_Colors = null;
			_Brushes = null;
			_Pens = null;
			if (_Format != null)
				_Format.Dispose();
			_Format = null;
		}
	}
}
