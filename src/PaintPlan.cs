/*
 * Base class for paint plans bound to a PaintDeck. A plan starts active, and its priority stays at
 * the enum's default until a subclass calls SetPriority. Prepare and Execute, with and without
 * parameters, do nothing unless overridden.
 */
namespace quavono
{
	public abstract class PaintPlan
	{
		private bool _Active;
		private PaintDeck _PaintDeck;
		private PaintPriority _Priority;

		public PaintPlan(PaintDeck aPaintDeck)
		{
			_PaintDeck = aPaintDeck;
			_Active = true;
		}

		protected void SetPriority(PaintPriority aPriority)
		{
			_Priority = aPriority;
		}

		public virtual void Prepare()
		{
		}

		public virtual void Prepare(params object[] aParameters)
		{
		}

		public virtual void Execute()
		{
		}

		public virtual void Execute(params object[] aParameters)
		{
		}

		public bool Active
		{
			get { return _Active; }
			set { _Active = value; }
		}

		public PaintDeck PaintDeck
		{
			get { return _PaintDeck; }
		}

		public PaintPriority Priority
		{
			get { return _Priority; }
		}
	}
}
