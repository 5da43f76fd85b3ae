/*
 * Checks that a system colour change message makes buttons repaint in the XP scheme the registry
 * now names, both the button the mouse clicked and one it did not. The test writes ThemeActive and
 * ColorName under the current user's ThemeManager key, calls the form's WndProc with
 * WM_SYSCOLORCHANGE, and reads pixels from the paint deck's offscreen bitmap. The finally block
 * puts the registry back as it found it and then calls SystemColorsChange again.
 */
using System;
using System.Drawing;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace quavono.Tests
{
	public class SystemColorsTests
	{
		private const string ThemeManagerPath = @"Software\Microsoft\Windows\CurrentVersion\ThemeManager";
		private const int WM_SYSCOLORCHANGE = 0x0015;

		/// <summary>
		/// Adds the control's top left in form coordinates to aX and aY to find the pixel in the
		/// offscreen bitmap; 3,3 lies inside a button's fill.
		/// </summary>
		private static Color Pixel(Control aControl, int aX, int aY)
		{
			Point lOrigin = aControl.CalculatedBounds.Form.Location;
			return aControl.PaintDeck.Offscreen.GetPixel(lOrigin.X + aX, lOrigin.Y + aY);
		}

		// Puts back what the test wrote: a value the key had before, or no value at all.
		private static void Restore(RegistryKey aKey, string aName, object aValue)
		{
			// Passing false lets DeleteValue pass quietly when the value does not exist.
			if (aValue == null) aKey.DeleteValue(aName, false);
			else aKey.SetValue(aName, aValue);
		}

		[Fact]
		public void SystemColorChangeRepaintsButtonsInAndOutOfTheMousesReachInTheSchemeNowSet()
		{
			// The topmost key of the path that is missing is made by the test and deleted after it.
			// Each key is looked for among its parent's subkeys, top down, as under Mono opening
			// Software makes it.
			string lCreated = null;
			string[] lNames = ThemeManagerPath.Split('\\');
			RegistryKey lParent = Registry.CurrentUser;
			// Stops at the first missing name, so lCreated is the path down to and including it.
			// For example, if CurrentVersion is missing, lCreated is
			// Software\Microsoft\Windows\CurrentVersion and that tree is deleted at the end. Names
			// are compared without regard to case.
			for (int i = 0; lCreated == null && i < lNames.Length; i++)
			{
				string lName = lNames[i];
				if (Array.Exists(lParent.GetSubKeyNames(), aName => string.Compare(aName, lName, true) == 0)) lParent = lParent.OpenSubKey(lName);
				else lCreated = string.Join("\\", lNames, 0, i + 1);
			}
			// Opens the key, or makes whatever part of the path is missing. The two values are
			// read first so they can be put back, or deleted if they were null.
			RegistryKey lKey = Registry.CurrentUser.CreateSubKey(ThemeManagerPath);
			object lThemeActive = lKey.GetValue("ThemeActive");
			object lColorName = lKey.GetValue("ColorName");
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				Ancone lLayout = TestForms.Layout(lForm);
				TextButton lUnderMouse = new TextButton("Under");
				lUnderMouse.Bounds.Location = new Point(10, 10);
				lUnderMouse.Parent = lLayout.WorkspaceCell;
				TextButton lAway = new TextButton("Away");
				lAway.Bounds.Location = new Point(10, 60);
				lAway.Parent = lLayout.WorkspaceCell;
				TestForms.Show(lForm);
				// After this click the mouse rests over lUnderMouse, so the two buttons differ in
				// mouse state when the colours change.
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lUnderMouse));
				// Before the change, the button away from the mouse is painted with the blue
				// scheme's fill.
				Assert.Equal(new BlueXPThemeTextButtonColors().Fill.ToArgb(), Pixel(lAway, 3, 3).ToArgb());

				lKey.SetValue("ThemeActive", "1");
				lKey.SetValue("ColorName", "Metallic");
				System.Windows.Forms.Message lMessage = System.Windows.Forms.Message.Create(lForm.WindowsForm.Handle, WM_SYSCOLORCHANGE, IntPtr.Zero, IntPtr.Zero);
				// WndProc is protected, so it is called through reflection, handing the message
				// straight to the form.
				typeof(System.Windows.Forms.Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lForm.WindowsForm, new object[] { lMessage });
				// Lets the repaint that the message caused happen before the pixels are read.
				System.Windows.Forms.Application.DoEvents();

				MetallicXPThemeTextButtonColors lMetallic = new MetallicXPThemeTextButtonColors();
				Assert.Equal(lMetallic.Fill.ToArgb(), Pixel(lAway, 3, 3).ToArgb());
				Assert.Equal(lMetallic.Fill.ToArgb(), Pixel(lUnderMouse, 3, 3).ToArgb());
			}
			finally
			{
				lForm.WindowsForm.Close();
				Restore(lKey, "ThemeActive", lThemeActive);
				Restore(lKey, "ColorName", lColorName);
				lKey.Close();
				// Only a key this test made is deleted; keys that were there before stay.
				if (lCreated != null) Registry.CurrentUser.DeleteSubKeyTree(lCreated);
				TackleBox.Colors.SystemColorsChange();
			}
		}
	}
}
