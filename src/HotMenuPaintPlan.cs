/*
 * A paint plan at BPlan priority that starts the deck's cache mode when prepared and ends it when
 * executed.
 */
namespace quavono
{
	public class HotMenuPaintPlan : PaintPlan
	{
		public HotMenuPaintPlan(PaintDeck aPaintDeck) : base(aPaintDeck)
		{
			SetPriority(PaintPriority.BPlan);
		}

		public override void Prepare()
		{
			this.PaintDeck.StartCacheMode();
		}

		public override void Execute()
		{
			this.PaintDeck.EndCacheMode();
		}
	}
}
