/*
 * Turns a tree node's colors into brushes for its normal, hot and disabled fill and text. Every
 * property read makes a new SolidBrush from the current color, and TreeViewNodePainter disposes
 * each one after use.
 */
using System.Drawing;

namespace quavono
{
	public class TreeViewNodeBrushes
	{
		private TreeViewNodeColors _Colors;

		public TreeViewNodeBrushes(TreeViewNodeColors aTreeViewNodeColors)
		{
			_Colors = aTreeViewNodeColors;
		}

		public Brush Fill
		{
			get {return new SolidBrush(_Colors.Fill);}
		}

		public Brush HotFill
		{
			get {return new SolidBrush(_Colors.HotFill);}
		}

		public Brush DisabledFill
		{
			get {return new SolidBrush(_Colors.DisabledFill);}
		}

		public Brush Text
		{
			get {return new SolidBrush(_Colors.Text);}
		}

		public Brush HotText
		{
			get {return new SolidBrush(_Colors.HotText);}
		}

		public Brush DisabledText
		{
			get {return new SolidBrush(_Colors.DisabledText);}
		}
	}
}
