/*
 * Simulates a user's mouse and keyboard input on a form by feeding synthetic events straight into
 * the form adapter. When the player animates the cursor, each mouse call first moves the real
 * cursor to the matching screen point. It then records the point and button in the adapter's Mouse
 * object, and the ControlSystem dispatches the event; for a button release, the click flags are
 * cleared last. Key calls convert a KeyValue to Keys, pass it to the adapter's Keyboard and
 * refresh the cursor. Clicks, drags, modifier clicks and typed text are built from these
 * primitives in a fixed order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace quavono {
	public class FakeUser {
		/// <summary>
		/// The adapter supplies every collaborator used here: Player, Mouse, Keyboard,
		/// ControlSystem and the client-to-screen conversion.
		/// </summary>
		private FormAdapter _FormAdapter;

		public FakeUser(FormAdapter aFormAdapter) {
			_FormAdapter = aFormAdapter;
		}

		public void DeactivateForm() {
			_FormAdapter.ControlSystem.Deactivate();
		}

		public void NonClientClick() {
			_FormAdapter.ControlSystem.NCMouseDown();
		}

		/// <summary>
		/// Presses one pixel inside the control's clipped top-left corner, moves horizontally and
		/// releases there. For a location of (30, 50) and a delta of 40, the press is at (31, 51)
		/// and the move and release are at (71, 51).
		/// </summary>
		public void DragX(Control aControl, int aDeltaX) {
			Point point = aControl.CalculatedBounds.FormScrolledClipped.Location;
			point.Offset(1, 1);
			LeftMouseDown(point);
			point.Offset(aDeltaX, 0);
			MouseMove(point);
			LeftMouseUp(point);
		}

		/// <summary>
		/// Targets the point one pixel inside the top-left corner, unlike LeftClick(Control), which
		/// uses the centre. Bounds at (10, 20) sized 100 by 40 give (11, 21) here and (60, 40)
		/// there.
		/// </summary>
		public void Click(Control aControl) {
			Point point = aControl.CalculatedBounds.FormScrolledClipped.Location;
			point.Offset(1, 1);
			if (_FormAdapter.Player.AnimateCursor) {
			    System.Windows.Forms.Cursor.Position = _FormAdapter.PointToScreen(point);
			}
			LeftClick(point);
		}

		public void Click(Point aFormPoint) { // Form coords are client coordinates.
			LeftClick(aFormPoint);
		}

		public void LeftClick(Control aControl) {
			Rectangle rectangle = aControl.CalculatedBounds.FormScrolledClipped.AsRectangle;
			Point point = new Point(
				rectangle.Left + rectangle.Width / 2,
				rectangle.Top + rectangle.Height / 2
				);
			LeftClick(point);
		}

		public void LeftClick(Point aFormPoint) { // Form coords are client coordinates.
			LeftMouseDown(aFormPoint);
			LeftMouseUp(aFormPoint);
		}

		public void LeftMouseDown(Point aFormPoint) {
			if (_FormAdapter.Player.AnimateCursor) {
				System.Windows.Forms.Cursor.Position = _FormAdapter.PointToScreen(aFormPoint);
			}
			// Mouse must hold the new point and button before ControlSystem handles the press,
			// since objects handling it read their data from Mouse.
			_FormAdapter.Mouse.BeforeMouseDown(aFormPoint, MouseButtons.Left);
			_FormAdapter.ControlSystem.MouseDown();
		}

		public void LeftMouseUp(Point aFormPoint) {
			if (_FormAdapter.Player.AnimateCursor) {
				System.Windows.Forms.Cursor.Position = _FormAdapter.PointToScreen(aFormPoint);
			}
			_FormAdapter.Mouse.BeforeMouseUp(aFormPoint, MouseButtons.Left);
			_FormAdapter.ControlSystem.MouseUp();
			// Clears the clicked flags only after ControlSystem has handled the release, so
			// handlers can still see which button was clicked.
			_FormAdapter.Mouse.AfterMouseUp();
		}

		public void RightMouseDown(Point aFormPoint) {
			if (_FormAdapter.Player.AnimateCursor) {
				System.Windows.Forms.Cursor.Position = _FormAdapter.PointToScreen(aFormPoint);
			}
			_FormAdapter.Mouse.BeforeMouseDown(aFormPoint, MouseButtons.Right);
			_FormAdapter.ControlSystem.MouseDown();
		}

		public void RightMouseUp(Point aFormPoint) {
			if (_FormAdapter.Player.AnimateCursor) {
				System.Windows.Forms.Cursor.Position = _FormAdapter.PointToScreen(aFormPoint);
			}
			_FormAdapter.Mouse.BeforeMouseUp(aFormPoint, MouseButtons.Right);
			_FormAdapter.ControlSystem.MouseUp();
			_FormAdapter.Mouse.AfterMouseUp();
		}

		public void RightClick(Control aControl) {
			Point point = aControl.CalculatedBounds.FormScrolledClipped.Location;
			point.Offset(1, 1);
			RightClick(point);
		}

		public void RightClick(Point aFormPoint) { // Form coords are client coordinates.
			RightMouseDown(aFormPoint);
			RightMouseUp(aFormPoint);
		}

		public void KeyDown(KeyValue aKeyValue) {
			Keys keys = KeyValueConverter.Convert(aKeyValue);
			KeyEventArgs keyEventArgs = new KeyEventArgs(keys);
			_FormAdapter.Keyboard.Down(keyEventArgs);
			_FormAdapter.ControlSystem.SetCursor();
		}

		public void KeyUp(KeyValue aKeyValue) {
			Keys keys = KeyValueConverter.Convert(aKeyValue);
		    KeyEventArgs keyEventArgs = new KeyEventArgs(keys);
			_FormAdapter.Keyboard.Up(keyEventArgs);
			_FormAdapter.ControlSystem.SetCursor();
		}

		public void KeyClick(KeyValue aKeyValue) {
			KeyDown(aKeyValue);
			KeyUp(aKeyValue);
		}
		
		public void ShiftClick(Control aControl) {
			// The press carries both the ShiftKey code and the Shift modifier flag. The later
			// release carries only the key code because the modifier is no longer held.
			KeyEventArgs keyEventArgs = new KeyEventArgs(Keys.ShiftKey | Keys.Shift);
			_FormAdapter.Keyboard.Down(keyEventArgs);
			_FormAdapter.ControlSystem.SetCursor();
			// The whole click happens between the Shift press and release, so every handler of the
			// click sees the modifier as held.
			Click(aControl);
			keyEventArgs = new KeyEventArgs(Keys.ShiftKey);
			_FormAdapter.Keyboard.Up(keyEventArgs);
			_FormAdapter.ControlSystem.SetCursor();
		}

		public void ShiftClick(Point aFormPoint) { // Form coords are client coordinates.
			KeyEventArgs keyEventArgs = new KeyEventArgs(Keys.ShiftKey | Keys.Shift);
			_FormAdapter.Keyboard.Down(keyEventArgs);
			_FormAdapter.ControlSystem.SetCursor();
			Click(aFormPoint);
			keyEventArgs = new KeyEventArgs(Keys.ShiftKey);
			_FormAdapter.Keyboard.Up(keyEventArgs);
			_FormAdapter.ControlSystem.SetCursor();
		}

		public void CtrlClick(Control aControl) {
			KeyEventArgs keyEventArgs = new KeyEventArgs(Keys.ControlKey | Keys.Control);
			_FormAdapter.Keyboard.Down(keyEventArgs);
			_FormAdapter.ControlSystem.SetCursor();
			Click(aControl);
			keyEventArgs = new KeyEventArgs(Keys.ControlKey);
			_FormAdapter.Keyboard.Up(keyEventArgs);
			_FormAdapter.ControlSystem.SetCursor();
		}

		public void CtrlClick(Point aFormPoint) { // Form coords are client coordinates.
			KeyEventArgs keyEventArgs = new KeyEventArgs(Keys.ControlKey | Keys.Control);
			_FormAdapter.Keyboard.Down(keyEventArgs);
			_FormAdapter.ControlSystem.SetCursor();
			Click(aFormPoint);
			keyEventArgs = new KeyEventArgs(Keys.ControlKey);
			_FormAdapter.Keyboard.Up(keyEventArgs);
			_FormAdapter.ControlSystem.SetCursor();
		}

		public void MouseMove(Control aControl) {
			Rectangle rectangle = aControl.CalculatedBounds.FormScrolledClipped.AsRectangle;
			Point point = new Point(
				rectangle.Left + rectangle.Width / 2,
				rectangle.Top + rectangle.Height / 2
				);
			MouseMove(point);
		}

		public void MouseMove(int aX, int aY) {
			Point point = new Point(aX, aY);
			MouseMove(point);
		}

		public void MouseMove(Point aPoint) { // Form coords are client coordinates.
			if (_FormAdapter.Player.AnimateCursor) {
				System.Windows.Forms.Cursor.Position = _FormAdapter.PointToScreen(aPoint);
			}
			_FormAdapter.Mouse.BeforeMouseMove(aPoint);
			_FormAdapter.ControlSystem.MouseMove();
		}

		public void MouseLeave() {
			_FormAdapter.ControlSystem.MouseLeave();
		}

		public void ShowPopup(Popup aPopup) {
			_FormAdapter.ControlSystem.PopupOverlay.ShowPopup(aPopup);
		}

		public void HidePopup(Popup aPopup) {
			_FormAdapter.ControlSystem.PopupOverlay.HidePopup(aPopup);
		}

		/// <summary>
		/// Sends one press and one release per character, in order; an empty string sends nothing.
		/// </summary>
		public void EnterText(string aText) {
			foreach (char c in aText) {
				string characterAsString = c.ToString();
				KeyValue keyValue = KeyValueConverter.Convert(characterAsString);
				KeyDown(keyValue);
				KeyUp(keyValue);
			}
		}
	}
}
