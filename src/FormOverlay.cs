/*
 * A control that owns a child collection, a z-order pool and a children-changed refresher, and
 * exposes them through the IChildren, IZOrderPool and IChildrenChangedRefresher interfaces. Add
 * and remove notifications from the child collection go through private handlers to protected
 * virtual hooks, so subclasses override a hook instead of subscribing to events. FormDeactivated,
 * AfterMouseMove and NCMouseDown are empty virtual hooks for subclasses to fill.
 */
using quavono;

namespace quavono
{
	public class FormOverlay : Control, IZOrderPool, IChildren, IChildrenChangedRefresher
	{
		private Children _Children;
		private ZOrderPool _ZOrderPool;
		private ChildrenChangedRefresher _ChildrenChangedRefresher;
		
		public FormOverlay()
		{
			BoundsRefresher.Enabled = false;
			
			_Children = new Children(this);
			_Children.AfterChildAdded += new AfterChildAddedDelegate(AfterChildAddedHandler);
			_Children.AfterChildRemoved += new AfterChildRemovedDelegate(AfterChildRemovedHandler);
			_Children.BeforeChildAdded += new BeforeChildAddedDelegate(BeforeChildAddedHandler);
			_Children.BeforeChildRemoved += new BeforeChildRemovedDelegate(BeforeChildRemovedHandler);

			_ZOrderPool = new ZOrderPool(this);
			// The overlay's own ZOrder draws from the pool it owns.
			ZOrder.Pool = _ZOrderPool;
			
			_ChildrenChangedRefresher = new ChildrenChangedRefresher(this);
			_ChildrenChangedRefresher.Enabled = true;
		}

		private void BeforeChildAddedHandler(Control aChildControl)
		{
			BeforeChildAdded(aChildControl);
		}

		private void BeforeChildRemovedHandler(Control aChildControl)
		{
			BeforeChildRemoved(aChildControl);
		}

		private void AfterChildAddedHandler(Control aChildControl)
		{
			AfterChildAdded(aChildControl);
		}

		private void AfterChildRemovedHandler(Control aChildControl)
		{
			AfterChildRemoved(aChildControl);
		}
		
		protected virtual void BeforeChildAdded(Control aChildControl)
		{}

		protected virtual void BeforeChildRemoved(Control aChildControl)
		{}

		protected virtual void AfterChildAdded(Control aChildControl)
		{}

		protected virtual void AfterChildRemoved(Control aChildControl)
		{}
		
		protected ChildrenChangedRefresher ChildrenChangedRefresher
		{
			get
			{
				return _ChildrenChangedRefresher;
			}
		}
		
		public virtual void FormDeactivated()
		{}
		
		public virtual void AfterMouseMove()
		{}
		
		public virtual void NCMouseDown()
		{}

		/// <summary>
		/// The same child collection is behind IChildren, so both routes see one list.
		/// </summary>
		public ControlCollection Controls
		{
			get
			{
				return _Children.Controls;
			}
		}

		Children IChildren.Children
		{
			get
			{
				return _Children;
			}
		}

		ZOrderPool IZOrderPool.ZOrderPool
		{
			get
			{
				return _ZOrderPool;
			}
		}

		ChildrenChangedRefresher IChildrenChangedRefresher.Refresher
		{
			get
			{
				return _ChildrenChangedRefresher;
			}
		}
	}
}
