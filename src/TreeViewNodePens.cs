/*
 * Turns a tree node's border colors into pens; each property read makes a new Pen, and the painter
 * disposes it after drawing.
 */
using System.Drawing;

namespace quavono
{
	public class TreeViewNodePens
	{
		private TreeViewNodeColors _Colors;

		public TreeViewNodePens(TreeViewNodeColors aTreeViewNodeColors)
		{
			_Colors = aTreeViewNodeColors;
		}

		public Pen Border
		{
			get {return new Pen(_Colors.Border);}
		}

		public Pen HotBorder
		{
			get {return new Pen(_Colors.HotBorder);}
		}

		public Pen DisabledBorder
		{
			get {return new Pen(_Colors.DisabledBorder);}
		}
	}
}
