/*
 * Brackets a hot menu change: the main planner creates a HotMenuPaintPlan before the change and
 * executes that plan type after it.
 */
namespace quavono
{
	public class MenuPaintPlanner : PaintPlanner
	{
		public MenuPaintPlanner(PaintDeck aPaintDeck, IMainPaintPlanner aIMainPaintPlanner) : base(aPaintDeck, aIMainPaintPlanner)
		{
		}

		public void BeforeHotMenuChange()
		{
			this.IMainPaintPlanner.CreatePlan(typeof(HotMenuPaintPlan));
		}
		public void AfterHotMenuChange()
		{
			this.IMainPaintPlanner.ExecutePlan(typeof(HotMenuPaintPlan));
		}
	}
}
