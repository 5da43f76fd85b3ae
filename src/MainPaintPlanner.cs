/*
 * Coordinates paint plans around form events and keeps a stack so that plans can nest. Each Before
 * call creates a plan through reflection, pushes whatever plan was current and makes the new one
 * current. The matching After call checks the plan's type, executes it, and pops the previous plan
 * back. The rule book decides whether a plan may prepare and execute, and the static event factory
 * is told of each step. Before and After calls must be made in matching pairs. For example,
 * BeforeFormResize makes A current; BeforeFormLoaded stacks A and makes B current; AfterFormLoaded
 * executes B and restores A.
 */
using System;
using System.Reflection;


namespace quavono
{
	public class MainPaintPlanner: IMainPaintPlanner
	{
		private static PaintPlanEventFactoryStub _PaintPlanEventFactory;

		private PaintPlannerCollection _PaintPlanners;

		// PaintPlans stack during nested executions of MainPlanner
		private PaintPlanCollection _PaintPlans;

		private PaintPlan _Plan;
		private PaintDeck _PaintDeck;

		private PaintPlanRuleBook _PaintRuleBook;

		#region PaintRule factory

		static MainPaintPlanner()
		{
			_PaintPlanEventFactory = new PaintPlanEventFactoryStub();
		}
		
		/// <summary>
		/// The setter swaps null for a new stub, so this property never returns null.
		/// </summary>
		public static PaintPlanEventFactoryStub PaintPlanEventFactory
		{
			get{ return _PaintPlanEventFactory; }
			set
			{
				_PaintPlanEventFactory = value;
				if( _PaintPlanEventFactory == null )
				{
					_PaintPlanEventFactory = new PaintPlanEventFactoryStub();
				}
			}
		}
		#endregion

		public MainPaintPlanner( PaintDeck aPaintDeck )
		{
			_PaintDeck = aPaintDeck;
			// Sub-planners are built from the deck and from this instance, so they can drive this
			// planner through the IMainPaintPlanner interface.
			_PaintPlanners = PaintPlannerRegistry.CreatePaintPlanners( aPaintDeck, this );
			_PaintPlans = new PaintPlanCollection();
			_PaintRuleBook = new PaintPlanRuleBook();
		}

		/// <summary>
		/// A plan that is pushed onto the stack is marked inactive while a nested plan runs.
		/// </summary>
		private void SavePlan()
		{
			if( _Plan != null )
			{
				_Plan.Active = false;
				_PaintPlans.Add( _Plan );
			}
		}

		/// <summary>
		/// Pops the most recent plan and marks it active again, or leaves no current plan if the
		/// stack is empty.
		/// </summary>
		private void RestorePlan()
		{
			_Plan = null;
			if( _PaintPlans.Count > 0 )
			{
				_Plan = _PaintPlans[_PaintPlans.Count - 1];
				_PaintPlans.RemoveAt( _PaintPlans.Count - 1 );
				_Plan.Active = true;
			}
		}

		/// <summary>
		/// The plan type needs a public constructor that takes a single PaintDeck.
		/// </summary>
		protected void CreatePlan( Type aPlanType )
		{
			SavePlan();
			object[] paintDeck = { _PaintDeck };
			_Plan = ( PaintPlan )Activator.CreateInstance( aPlanType, paintDeck );

			PaintPlanEventFactory.Created( _Plan );
			_PaintRuleBook.PlanCreated( _Plan );
			PaintPlanEventFactory.Prepare( _Plan, _PaintRuleBook.AllowExecution );
			// When the rule book forbids execution, the plan is still created and made current,
			// but Prepare is skipped.
			if( _PaintRuleBook.AllowExecution )
			{
				_Plan.Prepare();
			}
		}

		/// <summary>
		/// The same array feeds both the constructor and Prepare, so the plan's constructor must
		/// match these arguments in order and type.
		/// </summary>
		protected void CreatePlan( Type aPlanType, params object[] aParameters )
		{
			SavePlan();
			_Plan = ( PaintPlan )Activator.CreateInstance( aPlanType, aParameters );
			PaintPlanEventFactory.Created( _Plan );			
			_PaintRuleBook.PlanCreated( _Plan );
			PaintPlanEventFactory.Prepare( _Plan, _PaintRuleBook.AllowExecution );
			if( _PaintRuleBook.AllowExecution )
			{
				_Plan.Prepare( aParameters );
			}
		}

		/// <summary>
		/// The plan being executed is the current one, not a newly built one; aPlanType only checks
		/// that it matches the earlier Create call.
		/// </summary>
		protected void ExecutePlan( Type aPlanType )
		{
			PaintPlanEventFactory.Execute( _Plan, _PaintRuleBook.AllowExecution );
			if( _PaintRuleBook.AllowExecution )
			{
				if( !aPlanType.IsInstanceOfType( _Plan ) )
				{
					PaintPlanEventFactory.ExecuteError( aPlanType, _Plan );
				
					// Throwing here skips PlanCompleted and RestorePlan, so the current plan stays
					// in place and the stack is not popped.
					throw new Exception( GetType().FullName +
						String.Format( ".ExecutePlan(): {0} is not a {1}.",
						_Plan, aPlanType.Name ) );
				}
				_Plan.Execute();
			}
			// PlanCompleted and the pop run whether or not execution was allowed, so a forbidden
			// plan still ends its Before/After pair.
			_PaintRuleBook.PlanCompleted(_Plan);
			RestorePlan();
		}

		protected void ExecutePlan( Type aPlanType, params object[] aParameters )
		{
			PaintPlanEventFactory.Execute( _Plan, _PaintRuleBook.AllowExecution );
			if( _PaintRuleBook.AllowExecution )
			{
				if( !aPlanType.IsInstanceOfType( _Plan ) )
				{
					PaintPlanEventFactory.ExecuteError( aPlanType, _Plan );
					
					throw new Exception( GetType().FullName +
					String.Format( ".ExecutePlan(): {0} is not a {1}.",
					_Plan, aPlanType.Name ) );
				}
				_Plan.Execute( aParameters );
			}
			_PaintRuleBook.PlanCompleted(_Plan);
			RestorePlan();
		}

		public void BeforeFormResize()
		{
			CreatePlan( typeof( FormResizePaintPlan ) );
		}

		public void AfterFormResize()
		{
			ExecutePlan( typeof( FormResizePaintPlan ) );
		}

		public void BeforeFormLoaded()
		{
			CreatePlan( typeof( FormLoadedPaintPlan ) );
		}

		public void AfterFormLoaded()
		{
			ExecutePlan( typeof( FormLoadedPaintPlan ) );
		}


		public void BeforeSwapControlSystem()
		{
			CreatePlan( typeof( SwapControlSystemPaintPlan ) );
		}

		public void AfterSwapControlSystem()
		{
			ExecutePlan( typeof( SwapControlSystemPaintPlan ) );
		}

		public void BeforeShuttering( Divider aDivider )
		{
			// These are passed as constructor arguments, so ShutteringPaintPlan is built from a
			// PaintDeck and a Divider.
			object[] parameters = { _PaintDeck, aDivider };
			CreatePlan( typeof( ShutteringPaintPlan ), parameters );
		}

		public void AfterShuttering()
		{
			// Executes with no parameters, even though the plan was created with parameters.
			ExecutePlan( typeof( ShutteringPaintPlan ) );
		}
		public void BeforeTwoWayShuttering( TwoWayDivider aTwoWayDivider )
		{
			object[] parameters = { _PaintDeck, aTwoWayDivider };
			CreatePlan( typeof( TwoWayShutteringPaintPlan ), parameters );
		}

		public void AfterTwoWayShuttering( TwoWayDivider aTwoWayDivider )
		{
			ExecutePlan( typeof( TwoWayShutteringPaintPlan ) );
		}

		public PaintPlan CurrentPlan
		{
			get{ return _Plan; }
		}

		public PaintPlannerCollection PaintPlanners
		{
			get{ return _PaintPlanners; }
		}

		#region IMainPaintPlanner implementation

		void IMainPaintPlanner.CreatePlan( Type aPlanType, params object[] aParameters )
		{
			CreatePlan( aPlanType, aParameters );
		}

		void IMainPaintPlanner.CreatePlan( Type aPlanType )
		{
			CreatePlan( aPlanType );
		}

		void IMainPaintPlanner.ExecutePlan( Type aPlanType )
		{
			ExecutePlan( aPlanType );
		}

		void IMainPaintPlanner.ExecutePlan( Type aPlanType, params object[] aParameters )
		{
			ExecutePlan( aPlanType, aParameters );
		}

		PaintPlan IMainPaintPlanner.Plan
		{
			get{ return _Plan; }
		}
		#endregion
	}
}
