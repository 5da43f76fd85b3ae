/*
 * Holds a control's list of child controls and keeps the related registrations in step as children
 * come and go. Add raises BeforeChildAdded, stores the child, adds it to the owner's z-order pool
 * and main pool when they exist, registers it with the z-order refresher, and then raises
 * AfterChildAdded. Remove does the same work in reverse order between BeforeChildRemoved and
 * AfterChildRemoved. The constructor also creates a Clicker for the owner and a
 * ZOrderChangedRefresher bound to this object.
 */
using System;

namespace quavono
{
	/// <summary>
	/// Summary description for Children.
	/// </summary>
	public class Children
	{
		private Control _Owner;
		private ControlCollection _Controls;
		private Clicker _ChildClicker;
		private ZOrderChangedRefresher _ZOrderChangedRefresher;
        private AfterChildAddedDelegate _AfterChildAddedDelegate;
        private AfterChildRemovedDelegate _AfterChildRemovedDelegate;
        private BeforeChildAddedDelegate _BeforeChildAddedDelegate;
        private BeforeChildRemovedDelegate _BeforeChildRemovedDelegate;

		public Children(Control aOwner) 
		{
			_Owner = aOwner;
			_Controls = new ControlCollection();
			_ChildClicker = new Clicker(_Owner);
			_ZOrderChangedRefresher = new ZOrderChangedRefresher(_Owner, this);
		}
	
		public void Add(Control aChild)
		{
            // The before event fires while the list is still unchanged; for example,
            // ChildrenChangedRefresher calls its planner's Start here. If a handler throws, the
            // child is not added.
            TriggerBeforeChildAdded(aChild);
			// Throws on null or on a child that is already listed, after BeforeChildAdded has
			// already fired.
			_Controls.Add(aChild);
			// Either pool may be null; the child is registered only with the pools that exist.
			if (_Owner.ZOrder.Pool != null)
			{
				_Owner.ZOrder.Pool.AddControls(aChild);
			}
			_ZOrderChangedRefresher.Add(aChild);
			if (_Owner.Pool != null)
			{
				_Owner.Pool.AddControls(aChild);
			}
            TriggerAfterChildAdded(aChild);
		}

		public void Remove(Control aChild)
		{
            TriggerBeforeChildRemoved(aChild);
			// Undoes Add in reverse: the main pool first, then the z-order pool, then the list and
			// the refresher.
			if (_Owner.Pool != null)
			{
				_Owner.Pool.RemoveControls(aChild);
			}
			if (_Owner.ZOrder.Pool != null)
			{
				_Owner.ZOrder.Pool.RemoveControls(aChild);
			}
			// Throws if the child is not listed. By then BeforeChildRemoved has fired and both
			// pools have already been asked to remove the child.
			_Controls.Remove(aChild);
			_ZOrderChangedRefresher.Remove(aChild);
            TriggerAfterChildRemoved(aChild);
		}

		public ControlCollection Controls
		{
			// Returns the live list itself. Adding to it directly skips the four events and the
			// pool and refresher registration that Add performs.
			get {return _Controls;}
		}

		public Clicker ChildClicker
		{
			get {return _ChildClicker;}
		}

		public ZOrderChangedRefresher ZOrderChangedRefresher
		{
			get {return _ZOrderChangedRefresher;}
		}

        private void TriggerAfterChildAdded(Control aChild)
        {
            // The field is null while there are no subscribers, so it is checked before the call.
            if (_AfterChildAddedDelegate != null)
            {
                _AfterChildAddedDelegate(aChild);
            }
        }

        public event AfterChildAddedDelegate AfterChildAdded
        {
            add
            {
                // Delegate.Combine with a null field returns the new delegate itself, so the first
                // subscriber needs no special case.
                _AfterChildAddedDelegate = (AfterChildAddedDelegate)Delegate.Combine(_AfterChildAddedDelegate, value);
            }
            remove
            {
                _AfterChildAddedDelegate = (AfterChildAddedDelegate)Delegate.Remove(_AfterChildAddedDelegate, value);
            }
        }
        
        private void TriggerAfterChildRemoved(Control aChild)
        {
            if (_AfterChildRemovedDelegate != null)
            {
                _AfterChildRemovedDelegate(aChild);
            }
        }

        public event AfterChildRemovedDelegate AfterChildRemoved
        {
            add
            {
                _AfterChildRemovedDelegate = (AfterChildRemovedDelegate)Delegate.Combine(_AfterChildRemovedDelegate, value);
            }
            remove
            {
                _AfterChildRemovedDelegate = (AfterChildRemovedDelegate)Delegate.Remove(_AfterChildRemovedDelegate, value);
            }
        }
        
        private void TriggerBeforeChildAdded(Control aChild)
        {
            if (_BeforeChildAddedDelegate != null)
            {
                _BeforeChildAddedDelegate(aChild);
            }
        }

        public event BeforeChildAddedDelegate BeforeChildAdded
        {
            add
            {
                _BeforeChildAddedDelegate = (BeforeChildAddedDelegate)Delegate.Combine(_BeforeChildAddedDelegate, value);
            }
            remove
            {
                _BeforeChildAddedDelegate = (BeforeChildAddedDelegate)Delegate.Remove(_BeforeChildAddedDelegate, value);
            }
        }
        
        private void TriggerBeforeChildRemoved(Control aChild)
        {
            if (_BeforeChildRemovedDelegate != null)
            {
                _BeforeChildRemovedDelegate(aChild);
            }
        }

        public event BeforeChildRemovedDelegate BeforeChildRemoved
        {
            add
            {
                _BeforeChildRemovedDelegate = (BeforeChildRemovedDelegate)Delegate.Combine(_BeforeChildRemovedDelegate, value);
            }
            remove
            {
                _BeforeChildRemovedDelegate = (BeforeChildRemovedDelegate)Delegate.Remove(_BeforeChildRemovedDelegate, value);
            }
        }
    }
}
