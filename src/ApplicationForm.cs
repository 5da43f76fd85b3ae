namespace quavono
{
	/// <summary>
	/// A normal resizable Form that fills the app region.
	/// </summary>
	public class ApplicationForm : Form
	{
		/// <summary>
		/// Main windows ignore Tab and arrow focus unless FocusRing.Enabled is set again.
		/// </summary>
		public ApplicationForm()
		{
			// disable the FocusRing
			this.FocusRing.Enabled = false;
		}

		public void Activate()
		{
			this.WindowsForm.Activate();
		}

		public void Maximize()
		{
			this.WindowsForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		}

		public void Minimize()
		{
			this.WindowsForm.WindowState = System.Windows.Forms.FormWindowState.Minimized;
		}

		public void Restore()
		{
			this.WindowsForm.WindowState = System.Windows.Forms.FormWindowState.Normal;
		}

		public void Show()
		{
			this.WindowsForm.Show();
		}

		/// <summary>
		/// Set or get the MenuModel that defines the menu layout for the Form.
		/// </summary>
		public MenuModel MenuModel
		{
			get
			{
				return this.FormAdapter.ControlSystem.MenuModel;
			}
			set
			{
				// Setting a model creates a menubar and deactivates the FocusRing. Setting null
				// turns the ring back on.
				this.FormAdapter.ControlSystem.MenuModel = value;
			}
		}

		/// <summary>
		/// Get a reference to the Form's Menubar if any menus are defined in the MenuModel.
		/// </summary>
		public Menubar Menubar
		{
			get
			{
				// Returns null while no MenuModel is set.
				if ( this.FormAdapter.ControlSystem.MenubarController != null )
				{
					return this.FormAdapter.ControlSystem.MenubarController.Menubar;
				}
				return null;
			}
		}

		/// <summary>
		/// Get a reference to the Form's MenubarController that controls Menubar display and interaction with the user.
		/// </summary>
		public MenubarController MenubarController
		{
			get
			{
				return this.FormAdapter.ControlSystem.MenubarController;
			}
		}

		/// <summary>
		/// Called when the MenuModel changes.
		/// </summary>
		public event MenuModelChangedDelegate MenuModelChanged
		{
			add
			{
				// Handlers attach to the ControlSystem that is current now. If ControlSystem is
				// replaced later, they stay with the old one.
				this.FormAdapter.ControlSystem.MenuModelChanged += value;
			}
			remove
			{
				this.FormAdapter.ControlSystem.MenuModelChanged -= value;
			}
		}

	}
}
