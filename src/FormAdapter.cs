/*
 * A Windows Forms form that hosts a control system and forwards mouse, key, paint, colour and
 * resize events to it. It keeps two Bounds objects, one for the whole form and one for its client
 * area, in step with the real form. Window messages go first to SLIME, which calls back into
 * ProcessMessage for default handling. The _SettingBounds flag guards every sync path, so a copy
 * from Bounds to the form or from the form to Bounds does not echo back. Input is ignored while
 * the Player is playing, and ControlSystem must be set before any event that uses it arrives.
 */
namespace quavono
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class FormAdapter : System.Windows.Forms.Form, IGetClientRectangle
	{
		private ControlSystem _ControlSystem;

		private bool _ShowMessages;

		private SLIME _SLIME;

		private bool _Active;

		private CursorController _CursorController;
		private Mouse _Mouse;
		private Keyboard _Keyboard;
		private Player _Player;
		private Bounds _Bounds;
		private Bounds _ClientBounds;

		/// <summary>
		/// True while this class is copying sizes or location between the form and the Bounds
		/// objects; the change handlers check it so the copy does not come back round.
		/// </summary>
		private bool _SettingBounds;

		/// <summary>
		/// When set, the next OnPaint skips painting unless the form is active; OnPaint clears it
		/// after every call.
		/// </summary>
		private bool _EatNextPaint;

		/// <summary>
		/// The 123 by 123 form minimums match the MinimumSize set in the constructor.
		/// </summary>
		private WidthConstraint _BoundsWidthConstraint;
		private HeightConstraint _BoundsHeightConstraint;
		private WidthConstraint _ClientBoundsWidthConstraint;
		private HeightConstraint _ClientBoundsHeightConstraint;

		public FormAdapter()
		{
			base.ResizeRedraw = true;
			this.BackColor = System.Drawing.Color.Teal;
			this.MinimumSize = new Size(123, 123);

			_CursorController = new CursorController(this);
			_Mouse = new Mouse();
			_Keyboard = new Keyboard(this);
			_Player = new Player(this);
			_SLIME = new SLIME(this);

			// Registered as an application message filter as well as handling WndProc, so SLIME
			// also sees queued messages before they are dispatched.
			Application.AddMessageFilter(_SLIME);

			_Bounds = new Bounds();
			// The Bounds start from the current form values before the handlers are attached, so
			// this first copy raises nothing back into the form.
			_Bounds.Location = this.Location;
			_Bounds.Size = this.Size;
			_Bounds.AfterLocationChanged += new BoundsAfterLocationChangedDelegate(BoundsAfterLocationChangedHandler);
			_Bounds.AfterSizeChanged += new BoundsAfterSizeChangedDelegate(BoundsAfterSizeChangedHandler);
			_BoundsWidthConstraint =  new WidthConstraint(123, _Bounds);
			_BoundsHeightConstraint = new HeightConstraint(123, _Bounds);

			_ClientBounds = new Bounds();
			_ClientBounds.Size = this.ClientSize;
			_ClientBounds.AfterSizeChanged += new BoundsAfterSizeChangedDelegate(ClientBoundsAfterSizeChangedHandler);
			_ClientBoundsWidthConstraint =  new WidthConstraint(115, _ClientBounds);
			_ClientBoundsHeightConstraint = new HeightConstraint(89, _ClientBounds);
		}

		/// <summary>
		/// Every message goes to SLIME instead of the base; base.WndProc runs only when SLIME calls
		/// ProcessMessage.
		/// </summary>
		protected override void WndProc(ref Message aMessage)
		{
			_SLIME.ProcessMessage(ref aMessage);
		}

		/// <summary>
		/// Copies the real form location and sizes into the Bounds objects; the flag stops the
		/// Bounds handlers from writing them back to the form.
		/// </summary>
		public void ResyncBounds()
		{
			_SettingBounds = true;
			try
			{
				_Bounds.Location = this.Location;
				_Bounds.Size = this.Size;
				_ClientBounds.Size = this.ClientSize;
			}
			finally
			{
				_SettingBounds = false;
			}
		}

		private void BoundsAfterLocationChangedHandler(Bounds aBounds, Point aNewLocation, Point aOldLocation, Point aDelta)
		{
			if (!_SettingBounds)
			{
				_SettingBounds = true;
				try
				{
					this.Location = _Bounds.Location;
				}
				finally
				{
					_SettingBounds = false;
				}
			}
		}

		/// <summary>
		/// Applies a Bounds size change to the form, then reads back the size the form actually
		/// took, which Windows Forms can clamp. Example: setting 100x100 with MinimumSize 123x123
		/// leaves the form at 123x123, so Bounds is rewritten to match while its Enforce flag is
		/// off. Client bounds are then refreshed and the form is blasted.
		/// </summary>
		private void BoundsAfterSizeChangedHandler(Bounds aBounds, Size aNewSize, Size aOldSize, Size aDelta)
		{
			if (!_SettingBounds)
			{
				_SettingBounds = true;
				try
				{
					this.Size = _Bounds.Size;
				
					if (_Bounds.Size != this.Size)
					{
						((IEnforceSettingBoundsAssertion)_Bounds).Enforce = false;
						_Bounds.Size = this.Size;
						((IEnforceSettingBoundsAssertion)_Bounds).Enforce = true;
					}

					_ClientBounds.Size = this.ClientSize;

					_ControlSystem.PaintDeck.FormBlaster.Blast();
				}
				finally
				{
					_SettingBounds = false;
				}
			}
		}

		/// <summary>
		/// Mirror of the size handler for the client area: it applies the client size, corrects it
		/// if the form adjusted it, then refreshes the outer Bounds from the new form size.
		/// </summary>
		private void ClientBoundsAfterSizeChangedHandler(Bounds aBounds, Size aNewSize, Size aOldSize, Size aDelta)
		{
			if (!_SettingBounds)
			{
				_SettingBounds = true;
				try
				{
					this.ClientSize = _ClientBounds.Size;

					if (_ClientBounds.Size != this.ClientSize)
					{
						((IEnforceSettingBoundsAssertion)_ClientBounds).Enforce = false;
						_ClientBounds.Size = this.ClientSize;
						((IEnforceSettingBoundsAssertion)_ClientBounds).Enforce = true;
					}

					_Bounds.Size = this.Size;

					_ControlSystem.PaintDeck.FormBlaster.Blast();
				}
				finally
				{
					_SettingBounds = false;
				}
			}
		}

		protected override void OnActivated(EventArgs ea)
		{
			base.OnActivated(ea);
			_Active = true;
		}

		protected override void OnDeactivate(EventArgs ea)
		{
			base.OnDeactivate(ea);
			_ControlSystem.Deactivate();
			_SLIME.FormDeactivated();
			_Active = false;
		}

		protected override void OnKeyDown(KeyEventArgs ea)
		{
			base.OnKeyDown(ea);
			// While the Player is playing, live key input is not passed on.
			if (!_Player.Playing)
			{
				_Keyboard.Down(ea);
				// The cursor is recomputed between StartSet and EndSet after every key change.
				_CursorController.StartSet();
				_ControlSystem.SetCursor();
				_CursorController.EndSet();
			}
		}

		protected override void OnKeyUp(KeyEventArgs ea)
		{
			base.OnKeyUp(ea);
			if (!_Player.Playing)
			{
				_Keyboard.Up(ea);
				_CursorController.StartSet();
				_ControlSystem.SetCursor();
				_CursorController.EndSet();
			}
		}

		protected override void OnMouseDown(MouseEventArgs ea)
		{
			base.OnMouseDown(ea);
			if (!_Player.Playing)
			{
				// Mouse records the point and button before the control system handles the press.
				_Mouse.BeforeMouseDown(new Point(ea.X, ea.Y), ea.Button);
				_ControlSystem.MouseDown();
			}
		}

		protected override void OnMouseMove(MouseEventArgs ea)
		{
			base.OnMouseMove(ea);
			if (!_Player.Playing)
			{
				_Mouse.BeforeMouseMove(new Point(ea.X, ea.Y));
				_ControlSystem.MouseMove();
				_CursorController.StartSet();
				_ControlSystem.SetCursor();
				_CursorController.EndSet();
			}
		}

		protected override void OnMouseUp(MouseEventArgs ea)
		{
			base.OnMouseUp(ea);
			if (!_Player.Playing)
			{
				_Mouse.BeforeMouseUp(new Point(ea.X, ea.Y), ea.Button);
				_ControlSystem.MouseUp();
				_CursorController.StartSet();
				_ControlSystem.SetCursor();
				_CursorController.EndSet();
				// AfterMouseUp runs last, after the control system and cursor update have handled
				// the release.
				_Mouse.AfterMouseUp();
			}
		}

		protected override void OnMouseLeave(EventArgs ea)
		{
			base.OnMouseLeave(ea);
			if (!_Player.Playing)
			{
				_ControlSystem.MouseLeave();
			}
		}

		protected override void OnPaint(PaintEventArgs ea)
		{
			// Painting is skipped once when EatNextPaint is set and the form is inactive, and also
			// while playing; the flag is cleared either way, so at most one paint is eaten.
			if (!_EatNextPaint || _Active)
			{
				if (!_Player.Playing)
				{
					_ControlSystem.Paint();
				}
			}
			_EatNextPaint = false;
		}

		/// <summary>
		/// Empty, so no background erase happens before OnPaint.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs ea)
		{
		}

		protected override void OnLocationChanged(EventArgs ea)
		{
			base.OnLocationChanged(ea);

			// Outside moves are copied into Bounds only when no sync is running, the Player is not
			// playing and SLIME has no mode.
			if (!_SettingBounds && !_Player.Playing && _SLIME.Mode == null)
			{
				this.ResyncBounds();
			}
		}

		protected override void OnSystemColorsChanged(EventArgs ea)
		{
			base.OnSystemColorsChanged(ea);
			_ControlSystem.SystemColorsChanged();
		}

		protected override void OnVisibleChanged(EventArgs ea)
		{
			base.OnVisibleChanged(ea);

			// The paint deck is locked while the form is hidden and unlocked when it is shown.
			if (base.Visible)
			{
				_ControlSystem.PaintDeck.Unlock(this);
			}
			else 
			{
				_ControlSystem.PaintDeck.Lock(this);
			}
		}

		public void ProcessMessage(ref Message aMessage)
		{
			base.WndProc(ref aMessage);
		}

		public void StartResize()
		{
			_ControlSystem.StartResize();
		}

		/// <summary>
		/// Applies a resize delta to both Bounds objects after resyncing the location. Example:
		/// deltas +10 and -5 on a 300x200 form with a 292x166 client give 310x195 and 302x161.
		/// Because the flag is set, the Bounds handlers do not push these sizes to the form. The
		/// control system is resized even when the Bounds update was skipped.
		/// </summary>
		public void DoResize(int aWidthDelta, int aHeightDelta)
		{
			if (!_SettingBounds)
			{
				_SettingBounds = true;
				try
				{
					_Bounds.Location = this.Location;
					_Bounds.Width += aWidthDelta;
					_Bounds.Height += aHeightDelta;
					_ClientBounds.Width += aWidthDelta;
					_ClientBounds.Height += aHeightDelta;
				}
				finally
				{
					_SettingBounds = false;
				}
			}
			_ControlSystem.Resize(aWidthDelta, aHeightDelta);
		}

		public void EndResize()
		{
			_ControlSystem.EndResize();
		}

		public bool EatNextPaint
		{
			get
			{
				return _EatNextPaint;
			}
			set
			{
				_EatNextPaint = value;
			}
		}

		public void Initialize()
		{
			_ControlSystem.ResyncSize(this.ClientRectangle.Size);
		}

		public void NCMouseDown()
		{
			_ControlSystem.NCMouseDown();
		}

		/// <summary>
		/// Resyncs the Bounds from the form, then runs one full start, resize and end cycle with
		/// the given delta.
		/// </summary>
		public void RestoreSize(Point aDelta)
		{
			this.ResyncBounds();
			_ControlSystem.StartResize();
			_ControlSystem.Resize(aDelta.X, aDelta.Y);
			_ControlSystem.EndResize();
		}

		public bool Active
		{
			get
			{
				return _Active;
			}
		}

		public Mouse Mouse
		{
			get
			{
				return _Mouse;
			}
		}

		public Keyboard Keyboard
		{
			get
			{
				return _Keyboard;
			}
		}

		public ControlSystem ControlSystem
		{
			get
			{
				return _ControlSystem;
			}
			// A new control system locks its paint deck if the form is hidden, and mouse, keyboard
			// and player are reset so no earlier state carries over.
			set
			{
				if (value == null)
				{
					throw new Exception(this.GetType().FullName + ".set_ControlSystem(): Cannot set ControlSystem to null");
				}
				_ControlSystem = value;
				if (!this.Visible)
				{
					_ControlSystem.PaintDeck.Lock(this);
				}
				_Mouse.Reset();
				_Keyboard.Reset();
				_Player.Clear();
			}
		}

		public Bounds quavonoBounds
		{
			get
			{
				return _Bounds;
			}
		}

		public Bounds quavonoClientBounds
		{
			get
			{
				return _ClientBounds;
			}
		}

		public CursorController CursorController
		{
			get
			{
				return _CursorController;
			}
		}

		public Player Player
		{
			get
			{
				return _Player;
			}
		}

		public bool Moving
		{
			get
			{
				return _ControlSystem.Moving;
			}
			set
			{
				_ControlSystem.Moving = value;
			}
		}

		public bool ShowMessages
		{
			get
			{
				return _ShowMessages;
			}
			set
			{
				_ShowMessages = value;
			}
		}

		#region IGetClientRectangle Members

		Rectangle IGetClientRectangle.ClientRectangle
		{
			get
			{
				return this.ClientRectangle;
			}
		}

		#endregion
	}
}
