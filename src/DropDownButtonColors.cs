using System;
using System.Drawing;

namespace quavono
{
	/// <summary>
	/// Colors for a DropDownButton
	/// </summary>
	/// <remarks>
	/// The DropDownButton is a standard button. This class specifies its drawn colors.
	/// <para>
	/// All colors supported are of the basic Color type. Use transparent colors at your own
	/// risk, unless you want to see background behind your button.
	/// </para>
	/// </remarks>
	public class DropDownButtonColors : ControlColors 
	{
		/// <summary>
		/// Portion of button to fill with a solid color
		/// </summary>
		private DownDisabledSelectedColorState _Fill;

		/// <summary>
		/// Down button arrow color
		/// </summary>
		private DownDisabledSelectedColorState _Arrow;

		/// <summary>
		/// Optional border around the button
		/// </summary>
		private DownDisabledSelectedColorState _Border;

		/// <summary>
		/// Creates an instance of DropDownButtonColors
		/// </summary>
		public DropDownButtonColors()
		{
			// Each part keeps its own per-state colors and show flags; the painters only use a
			// state's color when its flag is set, so a color with its flag off is never drawn.
			_Fill					= new DownDisabledSelectedColorState();
			_Border					= new DownDisabledSelectedColorState();
			_Arrow				= new DownDisabledSelectedColorState();

			// Only the hot fill is switched on here; the other fill flags keep whatever defaults
			// DownDisabledSelectedColorState gives them.
			_Fill.ShowHot			= true;
			// Kept in step with the hot show flags so that turning on any hot color also sets
			// ShowHotCounter.
			ShowHotCounter.Value	= true;

			// By default the border appears only while hot or down; the normal and disabled border
			// flags are cleared so an idle or disabled button is drawn without an outline.
			_Border.ShowNormal					= false;
			_Border.ShowDisabled					= false;
			_Border.ShowHot						= true;
			_Border.ShowDown						= true;

			// Set a second time with the same value; the result does not depend on the order of
			// these assignments.
			ShowHotCounter.Value					= true;
		}

		/// <summary>
		/// The cast requires the source to be a DropDownButtonColors or a subclass of it; any other
		/// ControlColors throws InvalidCastException.
		/// </summary>
		protected override void InternalCopy( ControlColors aControlColors )
		{
			DropDownButtonColors c = (DropDownButtonColors)aControlColors;

			// Copies into the existing state objects instead of replacing the references, so this
			// instance keeps its own _Fill, _Border and _Arrow.
			_Fill.Copy( c._Fill );
			_Border.Copy( c._Border );
			_Arrow.Copy( c._Arrow );
		}

		/// <summary>
		/// Fill color for button background
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color Fill
		{
			get { return _Fill.Normal; }
			set
			{
				_Fill.Normal = value;
				// Each setter raises TriggerChanged after storing the value, so listeners see the
				// new color; every setter below follows this pattern.
				TriggerChanged();
			}
		}

		/// <summary>
		/// Fill color for button background when cursor is within bounds of the button
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color HotFill
		{
			get { return _Fill.Hot; }
			set
			{
				_Fill.Hot = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Fill color for disabled button background
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color DisabledFill
		{
			get { return _Fill.Disabled; }
			set
			{
				_Fill.Disabled = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Fill color for button background when the left mouse button is down within the bounds of the button
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color DownFill
		{
			get { return _Fill.Down; }
			set
			{
				_Fill.Down = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Fill color for selected button background
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color SelectedFill
		{
			get { return _Fill.Selected; }
			set
			{
				_Fill.Selected = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Fill color for disabled selected button background
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color DisabledSelectedFill
		{
			get { return _Fill.DisabledSelected; }
			set
			{
				_Fill.DisabledSelected = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Flags showing use of the Fill color
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowFill
		{
			// ShowFill also controls the underlay: the painter paints Fill under a translucent
			// state fill only while this flag is set.
			get { return _Fill.ShowNormal; }
			set
			{
				_Fill.ShowNormal = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Flag showing use of the HotFill color
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowHotFill
		{
			get { return _Fill.ShowHot; }
			set
			{
				// Each hot show setter also writes ShowHotCounter, so the last hot flag assigned
				// decides its value; clearing one clears it even if another hot flag is still on.
				_Fill.ShowHot			= value;
				ShowHotCounter.Value	= value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Flag showing use of the DisabledFill color
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowDisabledFill
		{
			get { return _Fill.ShowDisabled; }
			set
			{
				_Fill.ShowDisabled = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Flag showing use of the DownFill color
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowDownFill
		{
			get { return _Fill.ShowDown; }
			set
			{
				_Fill.ShowDown = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Flag showing use of the SelectedFill color
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowSelectedFill
		{
			get { return _Fill.ShowSelected; }
			set
			{
				_Fill.ShowSelected = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Flag showing use of the DisabledSelectedFill color
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowDisabledSelectedFill
		{
			get { return _Fill.ShowDisabledSelected; }
			set
			{
				_Fill.ShowDisabledSelected = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Border color for the button
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color Border
		{
			get { return _Border.Normal; }
			set
			{
				_Border.Normal = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Border color for the button when the cursor is within bounds of the button
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color HotBorder
		{
			get { return _Border.Hot; }
			set
			{
				_Border.Hot = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Border color for the disabled button
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color DisabledBorder
		{
			get { return _Border.Disabled; }
			set
			{
				_Border.Disabled = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Border color for the button when held down
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color DownBorder
		{
			get { return _Border.Down; }
			set
			{
				_Border.Down = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Border color of the button when selected
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color SelectedBorder
		{
			get { return _Border.Selected; }
			set
			{
				_Border.Selected = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Border color of the button when the button is disabled, but selected
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color DisabledSelectedBorder
		{
			get { return _Border.DisabledSelected; }
			set
			{
				_Border.DisabledSelected = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// This flag indicates if a border (as above) is drawn around the button
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowBorder
		{
			// ShowBorder defaults to false, so Border has no visible effect until this is turned
			// on.
			get { return _Border.ShowNormal; }
			set
			{
				_Border.ShowNormal = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Flag showing that the hot border should be used.
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowHotBorder
		{
			get { return _Border.ShowHot; }
			set
			{
				_Border.ShowHot			= value;
				ShowHotCounter.Value	= value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Flag showing that the disabled border should be used.  SHOULD NEVER BE DONE.
		/// Violates Windows standards
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowDisabledBorder
		{
			get { return _Border.ShowDisabled; }
			set
			{
				_Border.ShowDisabled = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Flag showing that the down border should be used.
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowDownBorder
		{
			get { return _Border.ShowDown; }
			set
			{
				_Border.ShowDown = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Flag showing that the selected border should be used.
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowSelectedBorder
		{
			get { return _Border.ShowSelected; }
			set
			{
				_Border.ShowSelected = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Flag showing that the disabled selected border should be used.  SHOULD NEVER BE DONE.
		/// Violates Windows standards
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowDisabledSelectedBorder
		{
			get { return _Border.ShowDisabledSelected; }
			set
			{
				_Border.ShowDisabledSelected = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Down button arrow
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color Arrow
		{
			get { return _Arrow.Normal; }
			set
			{
				_Arrow.Normal = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Down button arrow
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color HotArrow
		{
			get { return _Arrow.Hot; }
			set
			{
				_Arrow.Hot = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Down button arrow
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color DisabledArrow
		{
			get { return _Arrow.Disabled; }
			set
			{
				_Arrow.Disabled = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Down button arrow
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color DownArrow
		{
			get { return _Arrow.Down; }
			set
			{
				_Arrow.Down = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Down button arrow
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color SelectedArrow
		{
			get { return _Arrow.Selected; }
			set
			{
				_Arrow.Selected = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Down button arrow
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public Color DisabledSelectedArrow
		{
			get { return _Arrow.DisabledSelected; }
			set
			{
				_Arrow.DisabledSelected = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Flag that shows the Arrow color should be used
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowArrow
		{
			get { return _Arrow.ShowNormal; }
			set
			{
				_Arrow.ShowNormal = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Flag that shows the HotArrow color should be used
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowHotArrow
		{
			get { return _Arrow.ShowHot; }
			set
			{
				_Arrow.ShowHot			= value;
				ShowHotCounter.Value	= value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Flag that shows the DisabledArrow color should be used
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowDisabledArrow
		{
			get { return _Arrow.ShowDisabled; }
			set
			{
				_Arrow.ShowDisabled = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Flag that shows the DownArrow color should be used
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowDownArrow
		{
			get { return _Arrow.ShowDown; }
			set
			{
				_Arrow.ShowDown = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Flag that shows the SelectedArrow color should be used
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowSelectedArrow
		{
			get { return _Arrow.ShowSelected; }
			set
			{
				_Arrow.ShowSelected = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Flag that shows the DisabledSelectedArrow color should be used
		/// </summary>
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		public bool ShowDisabledSelectedArrow
		{
			get { return _Arrow.ShowDisabledSelected; }
			set
			{
				_Arrow.ShowDisabledSelected = value;
				TriggerChanged();
			}
		}
	}
} // namespace quavono
