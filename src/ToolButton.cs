/*
 * Implements an image button with hint text, a data object and selected, locked and displayed
 * flags. Its Images object holds the image, and any change there refreshes the button and raises
 * Changed. Clicks from the base Clicker are raised again as Click. The Selected and Locked setters
 * raise their own events before Changed. Copy takes the anchor link, data, hint, images and both
 * flags, so a copied button starts in the same state as its source.
 */
namespace quavono
{
	public class ToolButton : quavono.Control
	{
		#region Variables
		private quavono.AnchorLink _AnchorLink;
		private quavono.Images _Images;
		private string _HintText;
		private bool _Selected;
		private bool _Locked;
		private bool _Displayed;
		private object _Data;
		private ToolButtonClickDelegate _ToolButtonClickDelegate;
		private ToolButtonSelectedChangedDelegate _ToolButtonSelectedChangedDelegate;
		private ToolButtonLockedChangedDelegate _ToolButtonLockedChangedDelegate;
		#endregion

		#region Constructors
		public ToolButton() : base()
		{
			Bounds.Size = new System.Drawing.Size(TackleBox.Sizes.ToolButtonWidth, TackleBox.Sizes.ToolButtonHeight);
			
			_AnchorLink = new AnchorLink(this);

			Colorizer.Colors = new XPThemeToolButtonColors();

			_Images = new quavono.Images();
			// Because Changed is hooked here, the Image setter needs no refresh of its own.
			_Images.Changed += new ImagesChangedDelegate(ImagesChangedHandler);

			Clicker.Cycle.Click += new quavono.ClickDelegate(ClickerClickHandler);
			AutoRefresh = true;

		}
		#endregion

		#region Event Handlers
		private void ImagesChangedHandler()
		{
			PropertyRefresher.Refresh();
			TriggerChanged();
		}
		private void ClickerClickHandler(quavono.Control aControl)
		{
			TriggerClick();
		}
		#endregion

		public override void Copy(Control aSource)
		{
			base.Copy(aSource);

			ToolButton lSource = (ToolButton)aSource;
			_AnchorLink.Copy(lSource._AnchorLink);
			// The data object is shared with the source by reference, not duplicated.
			_Data = lSource._Data;
			_HintText = lSource._HintText;
			// Copied into this button's own Images object, so the Changed subscription made in the
			// constructor stays in place.
			_Images.Copy(lSource._Images);
			_Selected = lSource._Selected;
			// The fields are written directly, so Copy raises neither SelectedChanged nor
			// LockedChanged.
			_Locked = lSource._Locked;
		}
		#region Methods
		public override void MouseDown()
		{
			this.Refresh();
		}
		public override void MouseMove()
		{
			if (Mouse.LeftButtonDown)
			{
				this.Refresh();
			}
		}
		public override void MouseUp()
		{
			this.Refresh();
		}
		#endregion
		
		#region Properties
		public quavono.Shifter Shifter
		{	
			get	{return _AnchorLink.Shifter;}
		}
		public quavono.ToolButtonColors Colors
		{
			get {return (quavono.ToolButtonColors)Colorizer.Colors;}
			set {Colorizer.Colors = value;}
		}
		public object Data
		{
			get
			{
				return _Data;
			}
			set
			{
				_Data = value;
			}
		}
		public bool Displayed
		{
			get
			{
				return _Displayed;
			}
			set
			{
				// A stored flag only: setting it raises Changed, but nothing in this class acts on
				// it.
				_Displayed = value;
				TriggerChanged();
			}
		}
		public string HintText
		{
			get
			{
				return _HintText;
			}
			set
			{
				// HintText starts null, because the constructor never sets it.
				_HintText = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// Gets or sets the image.
		/// </summary>
		/// <value>The image.</value>
		public System.Drawing.Image Image
		{
			get
			{
				return _Images.Image;
			}
			set
			{
				_Images.Image = value;
			}
		}
		/// <summary>
		/// Gets the generated images.
		/// </summary>
		/// <value>The generated images.</value>
		public quavono.Images GeneratedImages
		{
			get
			{
				return _Images;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether [selected].
		/// </summary>
		/// <value><c>true</c> if [selected]; otherwise, <c>false</c>.</value>
		public bool Selected
		{
			get
			{
				return _Selected;
			}
			set
			{
				// SelectedChanged fires on every set, even when the value does not change, and
				// Changed follows it. Locked behaves the same way.
				_Selected = value;

				TriggerSelectedChanged();

				TriggerChanged();
				
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="ToolButton"/> is locked.
		/// </summary>
		/// <value><c>true</c> if locked; otherwise, <c>false</c>.</value>
		public bool Locked
		{
			get
			{
				return _Locked;
			}
			set
			{
				_Locked = value;

				TriggerLockedChanged();

				TriggerChanged();
				
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Triggers the click.
		/// </summary>
		public void TriggerClick()
		{
			// With no handlers subscribed, nothing happens. Because it is public, code can raise
			// Click without a mouse.
			if (_ToolButtonClickDelegate != null)
			{
				_ToolButtonClickDelegate(this);
			}
		}
		/// <summary>
		/// Occurs when [click].
		/// </summary>
		public event ToolButtonClickDelegate Click
		{
			add
			{
				// Handlers are combined through Delegator; the same pattern is used for the
				// SelectedChanged and LockedChanged lists below.
				_ToolButtonClickDelegate = (ToolButtonClickDelegate)Delegator.Add(_ToolButtonClickDelegate, value);
			}
			remove
			{
				_ToolButtonClickDelegate = (ToolButtonClickDelegate)Delegator.Remove(_ToolButtonClickDelegate, value);
			}
		}
		/// <summary>
		/// Triggers the selected changed.
		/// </summary>
		public void TriggerSelectedChanged()
		{
			if (_ToolButtonSelectedChangedDelegate != null)
			{
				_ToolButtonSelectedChangedDelegate(this);
			}
		}
		/// <summary>
		/// Occurs when [selected changed].
		/// </summary>
		public event ToolButtonSelectedChangedDelegate SelectedChanged
		{
			add
			{
				_ToolButtonSelectedChangedDelegate = (ToolButtonSelectedChangedDelegate)Delegator.Add(_ToolButtonSelectedChangedDelegate, value);
			}
			remove
			{
				_ToolButtonSelectedChangedDelegate = (ToolButtonSelectedChangedDelegate)Delegator.Remove(_ToolButtonSelectedChangedDelegate, value);
			}
		}
		/// <summary>
		/// Triggers the locked changed.
		/// </summary>
		public void TriggerLockedChanged()
		{
			if (_ToolButtonLockedChangedDelegate != null)
			{
				_ToolButtonLockedChangedDelegate(this);
			}
		}
		/// <summary>
		/// Occurs when [locked changed].
		/// </summary>
		public event ToolButtonLockedChangedDelegate LockedChanged
		{
			add
			{
				_ToolButtonLockedChangedDelegate = (ToolButtonLockedChangedDelegate)Delegator.Add(_ToolButtonLockedChangedDelegate, value);
			}
			remove
			{
				_ToolButtonLockedChangedDelegate = (ToolButtonLockedChangedDelegate)Delegator.Remove(_ToolButtonLockedChangedDelegate, value);
			}
		}
		#endregion
	}
}
