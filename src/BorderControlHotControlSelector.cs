/*
 * Picks the hot control by running two rules in order, sticky children and then sticky. Each rule
 * may replace the candidate, and the first Apply that returns true stops the loop.
 */
namespace quavono
{
	using System;

	public class BorderControlHotControlSelector : HotControlSelector
	{
		private HotControlSelectorRuleCollection _Rules;

		public BorderControlHotControlSelector()
		{
			_Rules = new HotControlSelectorRuleCollection();
			_Rules.Add(new StickyChildrenRule());
			_Rules.Add(new StickyRule());
		}

		/// <summary>
		/// Same loop as the base MouseMove but over this class's own list, so the base
		/// StrictlyContainsRule is not run here.
		/// </summary>
		public override void MouseMove(Control aNewHotControl)
		{
			Control lNewHotControl = aNewHotControl;
			int lI = 0;
			for(bool lEscape = false; ! lEscape && (lI < _Rules.Count); lI++)
			{
				HotControlSelectorRule lHotControlSelectorRule = _Rules[lI];
				if (lHotControlSelectorRule.Applies(this.HotControl, lNewHotControl))
				{
					lEscape = lHotControlSelectorRule.Apply(this.HotControl, ref lNewHotControl);
				}
			}
			SetHotControl(lNewHotControl);
		}
	}
}
