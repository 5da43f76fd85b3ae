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

		private static Color Pixel(Control aControl, int aX, int aY)
		{
			Point lOrigin = aControl.CalculatedBounds.Form.Location;
			return aControl.PaintDeck.Offscreen.GetPixel(lOrigin.X + aX, lOrigin.Y + aY);
		}

		// Puts back what the test wrote: a value the key had before, or no value at all.
		private static void Restore(RegistryKey aKey, string aName, object aValue)
		{
			if (aValue == null) aKey.DeleteValue(aName, false);
			else aKey.SetValue(aName, aValue);
		}

		[Fact]
		public void SystemColorChangeRepaintsButtonsInAndOutOfTheMousesReachInTheSchemeNowSet()
		{
			// The topmost key of the path that is missing is made by the test and deleted after it.
			string lCreated = null;
			for (string lPath = ThemeManagerPath; lPath.Length > 0 && Registry.CurrentUser.OpenSubKey(lPath) == null; lPath = lPath.Substring(0, Math.Max(0, lPath.LastIndexOf('\\'))))
				lCreated = lPath;
			RegistryKey lKey = Registry.CurrentUser.CreateSubKey(ThemeManagerPath);
			object lThemeActive = lKey.GetValue("ThemeActive");
			object lColorName = lKey.GetValue("ColorName");
			ApplicationForm lForm = new ApplicationForm();
			try
			{
				lForm.Bounds.Size = new Size(640, 480);
				Ancone lLayout = GridBagLayouts.Ancone;
				lForm.ControlOverlay = lLayout;
				TextButton lUnderMouse = new TextButton("Under");
				lUnderMouse.Bounds.Location = new Point(10, 10);
				lUnderMouse.Parent = lLayout.WorkspaceCell;
				TextButton lAway = new TextButton("Away");
				lAway.Bounds.Location = new Point(10, 60);
				lAway.Parent = lLayout.WorkspaceCell;
				lForm.Show();
				System.Windows.Forms.Application.DoEvents();
				lForm.Player.InstantPlay(new LeftMouseClickInstruction(lUnderMouse));
				Assert.Equal(new BlueXPThemeTextButtonColors().Fill.ToArgb(), Pixel(lAway, 3, 3).ToArgb());

				lKey.SetValue("ThemeActive", "1");
				lKey.SetValue("ColorName", "Metallic");
				System.Windows.Forms.Message lMessage = System.Windows.Forms.Message.Create(lForm.WindowsForm.Handle, WM_SYSCOLORCHANGE, IntPtr.Zero, IntPtr.Zero);
				typeof(System.Windows.Forms.Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lForm.WindowsForm, new object[] { lMessage });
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
				if (lCreated != null) Registry.CurrentUser.DeleteSubKeyTree(lCreated);
				TackleBox.Colors.SystemColorsChange();
			}
		}
	}
}
