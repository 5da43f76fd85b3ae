using System.Windows.Forms;

namespace quavono
{
	/// <summary>
	/// These are the ScrollBox colors that match the new Microsoft Windows XP
	/// Gray Theme.
	/// </summary>
	public class XPThemeScrollBoxColors : ScrollBoxColors
	{
		/// <summary>
		/// Starts as a copy of the shared XP scroll box colours.
		/// </summary>
		public XPThemeScrollBoxColors()
		{
			Copy(TackleBox.Colors.XPThemeScrollBoxColors);
		}

		#region Overridings

		public override void SystemColorsChanged()
		{
			Copy(TackleBox.Colors.XPThemeScrollBoxColors);
		}
		
		/// <summary>
		/// Copies the shared set again before applying it. Unlike the themed variants, both bars
		/// are handed the same shared bar-colour object.
		/// </summary>
		public override void Apply(Control aControl)
		{
			Copy(TackleBox.Colors.XPThemeScrollBoxColors);
			ScrollBox sb = (ScrollBox)aControl;
			sb.VerticalScrollBar.Colors = TackleBox.Colors.XPThemeScrollBarColors;
			sb.HorizontalScrollBar.Colors = TackleBox.Colors.XPThemeScrollBarColors;
		}

		#endregion
	}
}
