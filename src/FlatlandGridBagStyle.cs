/*
 * Sets every measurement of the base grid-bag style once, in the constructor, to fixed Flatland
 * values.
 */
namespace quavono
{
	public class FlatlandGridBagStyle : GridBagStyle
	{
		public FlatlandGridBagStyle()
		{
			this.SetThickness(7);
			this.SetBorderThickness(2);
			this.SetAccentThickness(4);
			this.SetArrowLength(8);
			this.SetArrowThickness(4);
			this.SetMinimumSpaceBetweenArrows(30);
			this.SetTwoWayThickness(12);
			this.SetTwoWayCollapsedThickness(7);
		}
	}
}
