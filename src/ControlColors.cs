/*
 * Abstract base for a set of colors applied to a Control, with a hot-display flag backed by a
 * BooleanStateCounter. Copy first copies the counter state, then lets the subclass copy its own
 * fields through InternalCopy, and only then raises Changed, so listeners see the complete new
 * state. Clone builds a fresh instance of the runtime subclass and runs Copy on it. Apply,
 * AfterApply and SystemColorsChanged are empty hooks for subclasses.
 */
namespace quavono
{
	/// <summary>
	/// Summary description for ControlColors.
	/// </summary>
	public abstract class ControlColors
	{
		private BooleanStateCounter				_ShowHot;
		private ControlColorsChangedDelegate	_ChangedDelegate;

		#region Methods

			public ControlColors()
			{
				_ShowHot = new BooleanStateCounter();
				_ShowHot.IncrementOnTrue = true;
			}

			/// <summary>
			/// Override this to copy subclass state from aColors. Copy calls it after the base
			/// counter has been copied and before Changed is raised.
			/// </summary>
			protected virtual void InternalCopy(ControlColors aColors)
			{
			}

			/// <summary>
			/// Gives subclasses the counter itself, so they can change the hot state that ShowHot
			/// reports.
			/// </summary>
			protected BooleanStateCounter ShowHotCounter
			{
				get
				{
					return _ShowHot;
				}
			}

			public virtual void Apply(Control aControl)
			{
			}

			public virtual void AfterApply(Control aControl)
			{
			}

			public void Copy(ControlColors aSource)
			{
				// aSource must not be null, because its private counter is read directly.
				_ShowHot.Copy(aSource._ShowHot);

				InternalCopy(aSource);

				TriggerChanged();
			}

			public ControlColors Clone()
			{
				ControlColors
					lList = (ControlColors) System.Activator.CreateInstance(this.GetType());
				lList.Copy(this);
				return lList;
			}

			public virtual void SystemColorsChanged()
			{
			}

		#endregion

		#region Properties

			/// <summary>
			/// This is read-only. The value comes from the counter, so in this class it changes
			/// only through ShowHotCounter or Copy.
			/// </summary>
			public bool ShowHot
			{
				get
				{
					return _ShowHot.Value;
				}
			}

		#endregion

		#region Trigger Functions

			protected void TriggerChanged()
			{
				// With no subscribers, nothing happens.
				if( _ChangedDelegate != null )
				{
					_ChangedDelegate();
				}
			}

		#endregion

		#region Events

			public event ControlColorsChangedDelegate Changed
			{
				add
				{
					_ChangedDelegate = (ControlColorsChangedDelegate) Delegator.Add( _ChangedDelegate, value );
				}
				remove
				{
					_ChangedDelegate = (ControlColorsChangedDelegate) Delegator.Remove( _ChangedDelegate, value );
				}
			}

		#endregion
	}
}
