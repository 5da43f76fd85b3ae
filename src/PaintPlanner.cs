/*
 * Base class for planners that holds a PaintDeck and the main planner, and exposes both only to
 * subclasses such as MenuPaintPlanner.
 */
namespace quavono
{
	public class PaintPlanner
	{
		private PaintDeck _PaintDeck;
		private IMainPaintPlanner _IMainPaintPlanner;

		public PaintPlanner(PaintDeck aPaintDeck, IMainPaintPlanner aIMainPaintPlanner)
		{
			_PaintDeck = aPaintDeck;
			_IMainPaintPlanner = aIMainPaintPlanner;
		}

		protected PaintDeck PaintDeck
		{
			get { return _PaintDeck; }
		}

		protected IMainPaintPlanner IMainPaintPlanner
		{
			get { return _IMainPaintPlanner; }
		}
	}
}
