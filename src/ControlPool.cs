/*
 * Tracks the controls that belong to one form. AddControls and RemoveControls expand each given
 * control into itself plus all its descendants using ControlIterator, then attach or detach the
 * whole batch. Attaching sets each control's Form to the pool's Form, wrapped in that control's
 * before and after form-changed triggers, and raises Added only after every control in the batch
 * is in place. Detaching raises Removed first, while the controls still have their form, and then
 * clears it. The Form setter reassigns Form on every pooled control without raising those
 * triggers.
 */
namespace quavono
{
	/// <summary>
	/// Summary description for ControlPool.
	/// </summary>
	public class ControlPool
	{
		private ControlCollection			_Controls;
		private Form						_Form;

		private ControlPoolAddedDelegate	_AddedDelegate;
		private ControlPoolRemovedDelegate	_RemovedDelegate;

		public ControlPool()
		{
			_Controls = new ControlCollection();
		}

		/// <summary>
		/// Appends aControl and all its descendants to aControls in pre-order. aControls is not
		/// cleared first, so the callers here pass a fresh collection.
		/// </summary>
		public void GetControls( Control aControl, ControlCollection aControls )
		{
			ControlIterator
				lIterator = new ControlIterator( aControl );
			while( lIterator.Next() )
			{
				aControls.Add( lIterator.Current );
			}
		}

		private void Add( ControlCollection aControls )
		{
			Form
				lOldForm;
			foreach( Control lControl in aControls )
			{
				// The old form is read before the assignment, so both triggers receive the new and
				// the old value.
				lOldForm = lControl.Form;
				lControl.TriggerBeforeFormChanged( _Form, lOldForm );
				lControl.Form = _Form;
				lControl.TriggerAfterFormChanged( _Form, lOldForm );
				_Controls.Add( lControl );
			}
			// This is a separate loop, so Added handlers see the whole batch already pooled and on
			// the form.
			foreach( Control lControl in aControls )
			{
				TriggerAdded( lControl );
			}
		}

		private void Remove( ControlCollection aControls )
		{
			// Removed fires for the whole batch before any control leaves the pool or loses its
			// form.
			foreach( Control lControl in aControls )
			{
				TriggerRemoved( lControl );
			}
			Form
				lOldForm;
			foreach( Control lControl in aControls )
			{
				_Controls.Remove( lControl );
				// Each control's Form becomes null here, with the form-changed triggers raised
				// around the change.
				lOldForm = lControl.Form;
				lControl.TriggerBeforeFormChanged( null, lOldForm );
				lControl.Form = null;
				lControl.TriggerAfterFormChanged( null, lOldForm );
			}
		}

		public void AddControls( Control aControl )
		{
			ControlCollection
				lControls = new ControlCollection();
			GetControls( aControl, lControls );
			Add( lControls );
		}

		public void AddControls( ControlCollection aControls )
		{
			ControlCollection
				lControls = new ControlCollection();
			foreach( Control lControl in aControls )
			{
				GetControls( lControl, lControls );
			}
			Add( lControls );
		}

		public void RemoveControls( Control aControl )
		{
			ControlCollection
				lControls = new ControlCollection();
			GetControls( aControl, lControls );
			Remove( lControls );
		}

		public void RemoveControls( ControlCollection aControls )
		{
			ControlCollection
				lControls = new ControlCollection();
			foreach( Control lControl in aControls )
			{
				GetControls( lControl, lControls );
			}
			Remove( lControls );
		}

		/// <summary>
		/// Passes a form change on to every pooled control, and TriggerAfterFormChanged does the
		/// same for the after stage. The Form setter calls neither of them.
		/// </summary>
		public void TriggerBeforeFormChanged( Form aNewForm, Form aOldForm )
		{
			Control
				lControl;
			for( int lIndex = 0; lIndex < _Controls.Count; lIndex++ )
			{

				lControl = _Controls[lIndex];
				lControl.TriggerBeforeFormChanged( aNewForm, aOldForm );
			}
		}

		public void TriggerAfterFormChanged( Form aNewForm, Form aOldForm )
		{
			Control
				lControl;
			for( int lIndex = 0; lIndex < _Controls.Count; lIndex++ )
			{
				lControl = _Controls[lIndex];
				lControl.TriggerAfterFormChanged( aNewForm, aOldForm );
			}
		}

		public Form	Form
		{
			get
			{
				return _Form;
			}
			set
			{
				_Form = value;
				foreach( Control lControl in _Controls )
				{
					lControl.Form = _Form;
				}
			}
		}

		#region Trigger Functions

			private void TriggerAdded( Control aControl )
			{
				if( _AddedDelegate != null )
				{
					_AddedDelegate( aControl );
				}
			}

			public event ControlPoolAddedDelegate Added
			{
				add
				{
					_AddedDelegate = (ControlPoolAddedDelegate) Delegator.Add( _AddedDelegate, value );
				}
				remove
				{
					_AddedDelegate = (ControlPoolAddedDelegate) Delegator.Remove( _AddedDelegate, value );
				}
			}

			private void TriggerRemoved( Control aControl )
			{
				if( _RemovedDelegate != null )
				{
					_RemovedDelegate( aControl );
				}
			}

			public event ControlPoolRemovedDelegate Removed
			{
				add
				{
					_RemovedDelegate = (ControlPoolRemovedDelegate) Delegator.Add( _RemovedDelegate, value );
				}
				remove
				{
					_RemovedDelegate = (ControlPoolRemovedDelegate) Delegator.Remove( _RemovedDelegate, value );
				}
			}

		#endregion
	}
}
