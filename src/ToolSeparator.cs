/*
 * Draws a thin separator between tool buttons, sized from the shared TackleBox sizes. The
 * horizontal kind is as wide as a tool button is tall and as tall as the separator width; the
 * vertical kind is the other way round. Both start with the themed separator colors.
 */
using System.Windows.Forms;

namespace quavono
{
	public abstract class ToolSeparator : Control {
		private AnchorLink _AnchorLink;
	
		//--------------------------------------------------------------------
		public ToolSeparator() {
			// The AnchorLink is bound to this separator, and its Shifter is exposed through the
			// Shifter property.
			_AnchorLink = new AnchorLink(this);
			Colorizer.Colors = new XPThemeToolSeparatorColors();
			VisibleRefresher.Enabled = true;
		}

		//--------------------------------------------------------------------
		public Shifter Shifter {get {return _AnchorLink.Shifter;}}
		public ToolSeparatorColors Colors {get {return (ToolSeparatorColors)Colorizer.Colors;} set {Colorizer.Colors = value;}}
	}

	//======================================================================================
	public class HorizontalToolSeparator : ToolSeparator {
		public HorizontalToolSeparator() {
			Bounds.Width = TackleBox.Sizes.ToolButtonHeight;
			Bounds.Height = TackleBox.Sizes.ToolSeparatorWidth;
		}
	}

	public class VerticalToolSeparator : ToolSeparator {
		public VerticalToolSeparator() {
			Bounds.Height = TackleBox.Sizes.ToolButtonHeight;
			Bounds.Width = TackleBox.Sizes.ToolSeparatorWidth;
		}
	}

}
