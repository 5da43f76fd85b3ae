/*
 * A cell that hosts child controls. Each constructor gives it container colors, turns on the color
 * and property refreshers, then builds a Children holder and a ChildrenChangedRefresher for this
 * cell and turns the refresher on. Controls passes straight through to the holder's control
 * collection. The explicit interface members expose that same holder and refresher.
 */
using System.Windows.Forms;
namespace quavono
{
	public class ContainerCell : Cell, IChildren, IChildrenChangedRefresher
	{
		private Children _Children;
		private ChildrenChangedRefresher _ChildrenChangedRefresher;
   		public ContainerCell(string aName) : base(aName)
		{
			Colorizer.Colors = new XPThemeContainerCellColors();
			ColorRefresher.Enabled = true;
			PropertyRefresher.Enabled = true;
			_Children = new Children(this);
			_ChildrenChangedRefresher = new ChildrenChangedRefresher(this);
			_ChildrenChangedRefresher.Enabled = true;
		}
		/// <summary>
		/// This does the same setup as the name-only constructor, with the hardness settings passed
		/// to the base, so a change to one constructor should be mirrored in the other.
		/// </summary>
		public ContainerCell(string aName, WidthHardness aWidthHardness, HeightHardness aHeightHardness) : base(aName, aWidthHardness, aHeightHardness)
		{
			Colorizer.Colors = new XPThemeContainerCellColors();
			ColorRefresher.Enabled = true;
			PropertyRefresher.Enabled = true;
			_Children = new Children(this);
			_ChildrenChangedRefresher = new ChildrenChangedRefresher(this);
			_ChildrenChangedRefresher.Enabled = true;
		}
		public Children Children
		{
			get
			{
				return _Children;
			}
		}
		public ContainerCellColors Colors
		{
			get
			{
				// The getter casts whatever the colorizer holds, so it relies on the colors being
				// container colors, as both constructors and the setter ensure.
				return (ContainerCellColors) Colorizer.Colors;
			}
			set
			{
				Colorizer.Colors = value;
			}
		}
		public ControlCollection Controls
		{
			get
			{
				return _Children.Controls;
			}
		}
		Children IChildren.Children
		{
			get
			{
				return _Children;
			}
		}
		ChildrenChangedRefresher IChildrenChangedRefresher.Refresher
		{
			get
			{
				return _ChildrenChangedRefresher;
			}
		}
	}
}
