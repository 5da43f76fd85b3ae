/*
 * Defines the rules a hot control selector consults on each mouse move, and an ordered collection
 * of them. Applies decides whether a rule is considered for the old hot control and the new
 * candidate. Apply may replace the candidate through its ref argument and returns true to stop
 * later rules. StickyChildrenRule lets a child of the current hot control take over, StickyRule
 * keeps the current control while its bounds hold its mouse point, and StrictlyContainsRule only
 * reports whether the candidate holds its own mouse point.
 */
namespace quavono
{
	using System;
	using System.Collections;

	public abstract class HotControlSelectorRule
	{
		protected HotControlSelectorRule()
		{
		}

		public abstract bool Applies(Control aOldHotControl, Control aNewHotControl);

		public abstract bool Apply(Control aOldHotControl, ref Control aNewHotControl);
	}

	public class HotControlSelectorRuleCollection : CollectionBase
	{
		public HotControlSelectorRuleCollection()
		{
		}

		public void Add(HotControlSelectorRule aHotControlSelectorRule)
		{
			// A rule already in the list, as found by the list's Contains, makes Add throw instead
			// of adding it twice; Insert checks the same way.
			if (InnerList.Contains(aHotControlSelectorRule))
			{
				throw new Exception(this.GetType().FullName + 
					string.Format(".Add(): {0} is already in the collection", aHotControlSelectorRule.GetType().Name));
			}
			InnerList.Add(aHotControlSelectorRule);
		}

		public void Insert(int aIndex, HotControlSelectorRule aHotControlSelectorRule)
		{
			if (InnerList.Contains(aHotControlSelectorRule))
			{
				throw new Exception(this.GetType().FullName + 
					string.Format(".Insert(): {0} is already in the collection", aHotControlSelectorRule.GetType().Name));
			}
			InnerList.Insert(aIndex, aHotControlSelectorRule);
		}

		/// <summary>
		/// Removing a rule that is not in the list throws instead of being ignored.
		/// </summary>
		public void Remove(HotControlSelectorRule aHotControlSelectorRule)
		{
			if (! InnerList.Contains(aHotControlSelectorRule))
			{
				throw new Exception(this.GetType().FullName + 
					string.Format(".Remove(): {0} not in the collection", aHotControlSelectorRule.GetType().Name));
			}
			InnerList.Remove(aHotControlSelectorRule);
		}

		public HotControlSelectorRule this[int aIndex]
		{
			get
			{
				return (HotControlSelectorRule) InnerList[aIndex];
			}
		}
	}
	
	public class StickyChildrenRule : HotControlSelectorRule
	{
		public override bool Applies(Control aOldHotControl, Control aNewHotControl)
		{
			return (aOldHotControl != null) && (aNewHotControl != null) && (aOldHotControl is IChildren);
		}

		public override bool Apply(Control aOldHotControl, ref Control aNewHotControl)
		{
			bool lEscape = false;
			// Runs a fresh mouse move tunnel over the old hot control's children. If a child
			// handles the move, it becomes the candidate and the remaining rules are skipped.
			MouseMoveTunnel lMouseMoveTunnel = new MouseMoveTunnel(((IChildren)aOldHotControl).Children.Controls);
			lMouseMoveTunnel.MouseMove();
			if (lMouseMoveTunnel.Handler != null)
			{
				lEscape = true;
				aNewHotControl = lMouseMoveTunnel.Handler;
			}
			return lEscape;				
		}
	}

	public class StickyRule : HotControlSelectorRule
	{
		public override bool Applies(Control aOldHotControl, Control aNewHotControl)
		{
			return (aOldHotControl != null) && (aNewHotControl != null);
		}

		public override bool Apply(Control aOldHotControl, ref Control aNewHotControl)
		{
			bool lEscape = false;	
			// Unless the old control is in the candidate's parent graph, the old control stays hot
			// while its bounds hold its mouse point, and the rest of the rules are skipped.
			ControlCollection lNewHotControlParentGraph = aNewHotControl.GetParentGraph();
			if ((! lNewHotControlParentGraph.Contains(aOldHotControl)) && aOldHotControl.Bounds.Contains(aOldHotControl.MouseMovePoint))
			{
				lEscape = true;
				aNewHotControl = aOldHotControl;
			}
			return lEscape;		
		}
	}

	public class StrictlyContainsRule : HotControlSelectorRule
	{
		public override bool Applies(Control aOldHotControl, Control aNewHotControl)
		{
			return aNewHotControl != null;
		}

		public override bool Apply(Control aOldHotControl, ref Control aNewHotControl)
		{
			// Never changes the candidate; it returns true, stopping later rules, only when the
			// candidate's bounds hold its mouse point.
			return aNewHotControl.Bounds.Contains(aNewHotControl.MouseMovePoint);
		}
	}
}
