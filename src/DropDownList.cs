#region Using directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace quavono
{
	// BEGIN gendoc public classes DropDownList quavono
	// <summary>
	// The <c>DropDownList</c> class presents the user with a dropdown list box from which they can choose a row and cancel the selection by pressing ESC. It's closest Windows equivalent is <c>ComboBoxStyle.DropDownList</c>.
	//
	// This control has full support for focus and does not require a form behind it to use it..
	// </summary>
	//
	// <remarks>
	// Using <see cref="quavono.ListBoxModels">standard list box models</see> an be displayed in a very different manner. For example,
	// the <see cref="quavono.PictureListBoxModel">quavono.PictureListBoxModel</see> class can be used to change the appearance into a combo box
	// of colors, or other graphics.
	// </remarks>
	// END gendoc
	public class DropDownList : Control, IChildren, IFocuser
	{
		#region Constructors

		/// <summary>
		/// Creates a new instance of the <c>DropDownList</c> class.
		/// </summary>
		public DropDownList()
		{
			// The anchor link is created first because Shifter and Copy read it; nothing later
			// depends on the order of the remaining fields.
			_AnchorLink = new AnchorLink(this);

			// Height follows the font while width stays fixed, so the popup width cascade in the
			// controller starts from the fixed or popup-driven branch by default.
			_AutoSize = new AutoSize();
			_AutoSize.Width = false;
			_AutoSize.Height = true;
			// Room for the button plus at least one button's width of text, so the control never
			// collapses to just its button.
			_AutoSize.MinimumWidth = TackleBox.Sizes.DropDownButtonWidth * 2;
			_AutoSize.MinimumHeight = TackleBox.Sizes.DropDownButtonHeight;

			_AutoWidthPopup = true;

			_Font = TackleBox.Fonts.Font;
			_TextAlignment = StandardTextAlignments.LeftCenter;

			_Children = new Children(this);

			_DropDownCount = TackleBox.Sizes.DropDownCount;

			// use our own focuser that uses default focus controllers
			// so we won't have to rewire the dropdown popup
			_Focuser = new ControlFocuser(this);

			// The controller is built before the selection model and focus controller because both
			// read Controller.ListBox during construction.
			_Controller = new DropDownListController(this);

			// wire the selection model's changed event to
			// a method that triggers the DropDownListSelectedDelegate
			_SelectionModel = new DropDownListSelectionModel(this);
			// Outside subscribers hear about selection changes only through Selected, which this
			// handler raises.
			_SelectionModel.Changed += new DropDownListSelectionChangedDelegate(SelectionModelChangedHandler);

			// Assigned after the controller exists, since the focus controller's constructor
			// reaches into Controller.ListBox.
			_Focuser.FocusController = new DropDownListFocusController(this);

			Colorizer.Colors = new quavono.XPThemeDropDownListColors();

			// Lets bounds changes repaint the control automatically; the controller turns this
			// refresher off around its own recalculation.
			BoundsRefresher.Enabled = true;
		}

		private void SelectionModelChangedHandler(quavono.DropDownList aDropDownList)
		{
			TriggerSelected();
		}

		#endregion

		#region Public methods

		/// Standard <see cref="Copy">copy method</see> with extended list box parts.
		public override void Copy(Control aSource)
		{
			// The source must be a DropDownList, otherwise the cast below throws
			// InvalidCastException.
			base.Copy(aSource);

			DropDownList source = (DropDownList)aSource;

			_AnchorLink.Copy(source._AnchorLink);

			// Assigned straight to the fields, so no recalibration or change notification runs for
			// the copied values.
			_AutoWidthPopup = source._AutoWidthPopup;
			_DropDownCount = source._DropDownCount;
		}
		#endregion

		#region Public properties

		/// <summary>
		/// Returns the <see cref="quavono.AutoSize">auto size object</see> for this control.
		/// </summary>
		public AutoSize AutoSize
		{
			get
			{
				return _AutoSize;
			}
		}

		/// <summary>
		/// The automatic sizing flag for the popup. If this flag and the <see cref="quavono.DropDown.AutoSize">AutoWidth</see> flag are both <c>false</c> the
		/// popup will have a fixed width.
		/// </summary>
		public bool AutoWidthPopup
		{
			get
			{
				return _AutoWidthPopup;
			}

			set
			{
				// The field is stored before the controller recalibrates, because the calibration
				// reads it back through the property.
				_AutoWidthPopup = value;
				_Controller.AutoWidthPopupChanged();

				TriggerChanged();
			}
		}

		/// <summary>
		/// The active <see cref="quavono.DropDownListColors">coloring object</see> for this control..
		/// </summary>
		public DropDownListColors Colors
		{
			get
			{
				return (DropDownListColors) Colorizer.Colors;
			}

			set
			{
				Colorizer.Colors = value;
			}
		}

		/// <summary>
		/// Returns the <see cref="quavono.DropDownListController">controller object</see> for this control.
		/// </summary>
		public DropDownListController Controller
		{
			get
			{
				return _Controller;
			}
		}

		/// <summary>
		/// The maximum number of rows to be displayed in the popup before a scrolling happens.
		/// </summary>
		public int DropDownCount
		{
			get
			{
				return _DropDownCount;
			}

			set
			{
				// Stored before the recalibration, which clamps the popup height to this many
				// rows.
				_DropDownCount = value;
				_Controller.DropDownCountChanged();

				TriggerChanged();
			}
		}

		/// Returns the <see cref="quavono.Focuser">focuser object</see> for this control.
		public Focuser Focuser
		{
			get
			{
				return _Focuser;
			}
		}

		/// The font used to display the text and rows of the dropdown list.
		public System.Drawing.Font Font
		{
			get
			{
				return _Font;
			}

			set
			{
				// The font is pushed into the inner list box and the control height is remeasured
				// from it.
				_Font = value;
				_Controller.FontChanged();
			}
		}

		/// Returns <c>true</c> if the dropdown list is displaying the popup.
		public bool IsDisplayed
		{
			get
			{
				return _Controller.IsDisplayed;
			}
		}

		/// <summary>
		/// The list model for this dropdown list.
		/// </summary>
		public ListBoxModel Model
		{
			get
			{
				return _Controller.ListBox.Model;
			}

			set
			{
				// Setting the model raises the list box's before and after model events, which
				// move the change subscription and may select the first row.
				_Controller.ListBox.Model = value;
			}
		}

		/// <summary>
		/// The row height in the internal list box.
		/// </summary>
		public int RowHeight
		{
			get
			{
				return _Controller.ListBox.Controller.RowHeight;
			}

			set
			{
				_Controller.ListBox.Controller.RowHeight = value;
				Refresh();

				TriggerChanged();
			}
		}

		/// Returns the <see cref="quavono.DropDownListSelectionModel">list box selection model class</see> for this list.
		public DropDownListSelectionModel SelectionModel
		{
			get
			{
				return _SelectionModel;
			}
		}

		/// Returns the <see cref="quavono.Shifter">shifter object</see>, which moves this control's origin.
		public Shifter Shifter
		{
			get
			{
				return _AnchorLink.Shifter;
			}
		}

		/// <summary>
		/// The text alignment within the label.
		/// </summary>
		public StandardTextAlignment TextAlignment
		{
			get
			{
				return _TextAlignment;
			}

			set
			{
				// Only the field is updated; no refresh happens and the inner list box alignment
				// is left unchanged.
				_TextAlignment = value;
			}
		}

		private void TriggerSelected()
		{
			// Copied through the field check so an empty handler list raises nothing.
			if (_SelectedDelegate != null)
			{
				_SelectedDelegate(this);
			}
		}

		#endregion

		#region Public events

		/// Triggered when a different row is selected.
		public event DropDownListSelectedDelegate Selected
		{
			add
			{
				// Subscriptions go through Delegator rather than the compiler's default event
				// storage.
				_SelectedDelegate = (DropDownListSelectedDelegate) Delegator.Add(_SelectedDelegate, value);
			}
			remove
			{
				_SelectedDelegate = (DropDownListSelectedDelegate) Delegator.Remove(_SelectedDelegate, value);
			}
		}

		#endregion

		#region Interface IChildren implementation

		Children IChildren.Children
		{
			get
			{
				return _Children;
			}
		}

		#endregion

		#region interface IFocuser implementation

		Focuser IFocuser.Focuser
		{
			get
			{
				return _Focuser;
			}
		}

		#endregion

		#region Private member fields

		private AnchorLink _AnchorLink;
		private Children _Children;
		private AutoSize _AutoSize;
		private bool _AutoWidthPopup;
		private int _DropDownCount;
		private System.Drawing.Font _Font;
		private StandardTextAlignment _TextAlignment;

		private DropDownListSelectionModel _SelectionModel;
		private DropDownListController _Controller;
		private Focuser _Focuser;
		private DropDownListSelectedDelegate _SelectedDelegate;

		#endregion
	}
}
