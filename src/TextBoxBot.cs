using System;
#if DEBUG
#endif
using System.Windows.Forms;
using System.Drawing;

namespace quavono
{
	public abstract class TextBoxBot
	{		
		private TextBoxController _Controller;
		private TextBox _TextBox;
		private BoundsChangedRefresher _TextBoxBoundsRefresher;
		private Label _Label;
		private System.Windows.Forms.TextBox _WindowsTextBox;
		private TextBoxPopup _Popup;
		private BoundsChangedRefresher _PopupBoundsRefresher;
		private int _WindowsTextBoxSelectionStart;
		private int _WindowsTextBoxSelectionLength;

		public void Go(TextBoxController aController)
		{
			_Controller = aController;
			_TextBox = _Controller.TextBox;
			_TextBoxBoundsRefresher = ((IBoundsChangedRefresher)_TextBox).Refresher;
			_Label = _Controller.Label;
			_WindowsTextBox = _Controller.WindowsTextBox;
			_Popup = _Controller.Popup;
			_PopupBoundsRefresher = ((IBoundsChangedRefresher)_Controller.Popup).Refresher;
			Calibrate();
		}

		protected abstract void Calibrate();

		protected void CalculateTypeAhead()
		{
			Rectangle TextRectangle = _Popup.Bounds.AsRectangle;
			IntegerRange TypeAheadRange = new IntegerRange();
			TypeAheadRange.Low = TextRectangle.Width;
			TypeAheadRange.High = TextRectangle.Width + _Popup.Form.PopupOverlay.Bounds.Width -
				TextRectangle.Right;
			if (TypeAheadRange.Contains(TextRectangle.Width + TextBox.TypeAheadMargin))
			{
				_PopupBoundsRefresher.Enabled = false;
				_Popup.Bounds.Width += _TextBox.TypeAheadMargin;
				_PopupBoundsRefresher.Enabled = true;
				int c = _TextBox.CalculatedBounds.FormScrolledClipped.Size.Width;
				c -= _TextBox.EditOffset.X + _TextBox.Style.BorderThickness;
				_WindowsTextBox.Width = c + _TextBox.TypeAheadMargin;
			}
		}

		protected void CalculateWindowsTextBoxHeight()
		{
			int c = TextBox.CalculatedBounds.FormScrolledClipped.Size.Height;
			c -= TextBox.EditOffset.Y + TextBox.Style.BorderThickness;
			WindowsTextBox.Height = c;
		}

		protected void UpdatePopupHeight()
		{
			((IBoundsChangedRefresher)Popup).Refresher.Enabled = false;
			Popup.Bounds.Height = _TextBox.CalculatedBounds.FormScrolled.Height;
			((IBoundsChangedRefresher)Popup).Refresher.Enabled = true;
		}

		protected void CalculateWindowsTextBoxWidth()
		{
			int c = _TextBox.CalculatedBounds.FormScrolled.Size.Width;
			c -= _TextBox.EditOffset.X + _TextBox.Style.BorderThickness;
			_WindowsTextBox.Width = c;
		}

		protected void UpdatePopupWidth()
		{
			((IBoundsChangedRefresher)Popup).Refresher.Enabled = false;
			Popup.Bounds.Width = _TextBox.CalculatedBounds.FormScrolled.Width;
			((IBoundsChangedRefresher)Popup).Refresher.Enabled = true;
		}

		protected void CalculateWindowsTextBoxSize()
		{
			Size c = _TextBox.CalculatedBounds.FormScrolled.Size;
			c.Width -= _TextBox.EditOffset.X + _TextBox.Style.BorderThickness;
			c.Height -= _TextBox.EditOffset.Y + _TextBox.Style.BorderThickness;
			_WindowsTextBox.Size = c;
		}

		protected void UpdatePopupSize()
		{
			((IBoundsChangedRefresher)Popup).Refresher.Enabled = false;
			Popup.Bounds.Size = _TextBox.CalculatedBounds.FormScrolled.Size;
			((IBoundsChangedRefresher)Popup).Refresher.Enabled = true;
		}

		protected void SaveWindowsTextBoxSelection()
		{
			_WindowsTextBoxSelectionStart = _WindowsTextBox.SelectionStart;
			_WindowsTextBoxSelectionLength = _WindowsTextBox.SelectionLength;
		}

		protected void RestoreWindowsTextBoxSelection()
		{
			_WindowsTextBox.Focus();
			_WindowsTextBox.SelectAll();
			_WindowsTextBox.SelectionStart = _WindowsTextBoxSelectionStart;
			_WindowsTextBox.SelectionLength = _WindowsTextBoxSelectionLength;
		}
		
		#region Properties
		public TextBoxController Controller { get { return _Controller; } }
		public TextBox TextBox { get { return _TextBox; } }
		public BoundsChangedRefresher TextBoxBoundsRefresher { get { return _TextBoxBoundsRefresher; } }
		public Label Label { get { return _Label; } }
		public System.Windows.Forms.TextBox WindowsTextBox { get { return _WindowsTextBox; } }
		public TextBoxPopup Popup { get { return _Popup; } }
		public BoundsChangedRefresher PopupBoundsRefresher { get { return _PopupBoundsRefresher; } }
		#endregion
	}

	public class TextBoxAllowEditBot : TextBoxBot
	{
		protected override void Calibrate()
		{
			if (TextBox.AllowEdit)
			{
				Controller.Trigger.On();
			}
			else
			{
				if (TextBox.Editing)
				{
					Controller.CancelEdit();
				}
				if (Controller.Trigger.Active)
				{
					Controller.Trigger.Off();
				}
			}
		}
	}

	public class TextBoxAutoHeightBot : TextBoxBot
	{
		protected override void Calibrate()
		{
			Label.AutoSize.Height = TextBox.AutoSize.Height;
			Label.AutoSize.Height = false;
			if (TextBox.AutoSize.Height)
			{
				TextBox.Bounds.Height = Label.Bounds.Height;
				if (WindowsTextBox != null)
				{
					WindowsTextBox.Visible = false;
					SaveWindowsTextBoxSelection();
					UpdatePopupHeight();
					if (!Controller.ParentCalibrating)
					{
						Popup.Refresh();
					}
					CalculateWindowsTextBoxHeight();
					WindowsTextBox.Visible = true;
					RestoreWindowsTextBoxSelection();
				}
				else UpdatePopupHeight();
			}
		}
	}

	public class TextBoxAutoSizeBot : TextBoxBot
	{
		protected override void Calibrate()
		{
			Label.AutoSize = TextBox.AutoSize;
			Label.AutoSize.Off();
			if (TextBox.AutoSize.IsOn)
			{
				if (TextBox.AutoSize.Height && TextBox.AutoSize.Width)
				{
					TextBox.Bounds.Size = Label.Bounds.Size;
					UpdatePopupSize();
					if (WindowsTextBox != null)
					{
						WindowsTextBox.Visible = false;
						if (!Controller.ParentCalibrating)
						{
							Popup.Refresh();
						}
						SaveWindowsTextBoxSelection();
						CalculateWindowsTextBoxSize();
						WindowsTextBox.Visible = true;
						RestoreWindowsTextBoxSelection();
					}
				}
				else
				{
					if (TextBox.AutoSize.Height)
					{
						TextBoxAutoHeightBot lBot = new TextBoxAutoHeightBot();
						lBot.Go(Controller);
					}
					else if (TextBox.AutoSize.Width)
					{
						TextBoxAutoWidthBot lBot = new TextBoxAutoWidthBot();
						lBot.Go(Controller);
					}
				}
			}
		}
	}

	public class TextBoxAutoSizeMinimumHeightBot : TextBoxBot
	{
		protected override void Calibrate()
		{
			Label.AutoSize.MinimumHeight = TextBox.AutoSize.MinimumHeight;
			if (TextBox.AutoSize.Height)
			{
				TextBoxAutoHeightBot lBot = new TextBoxAutoHeightBot();
				lBot.Go(Controller);
			}
		}
	}

	public class TextBoxAutoSizeMinimumWidthBot : TextBoxBot
	{
		protected override void Calibrate()
		{
			Label.AutoSize.MinimumWidth = TextBox.AutoSize.MinimumWidth;
			if (TextBox.AutoSize.Width)
			{
				TextBoxAutoWidthBot lBot = new TextBoxAutoWidthBot();
				lBot.Go(Controller);
			}
		}
	}

	public class TextBoxAutoWidthBot : TextBoxBot
	{
		protected override void Calibrate()
		{
			Label.AutoSize.Width = TextBox.AutoSize.Width;
			Label.AutoSize.Width = false;
			if (TextBox.AutoSize.Width)
			{
				TextBox.Bounds.Width = Label.Bounds.Width;
				if (WindowsTextBox != null)
				{
					WindowsTextBox.Visible = false;
					SaveWindowsTextBoxSelection();
					CalculateWindowsTextBoxWidth();
					UpdatePopupWidth();
					if (!Controller.ParentCalibrating)
					{
						Popup.Refresh();
					}
					WindowsTextBox.Visible = true;
					RestoreWindowsTextBoxSelection();
				}
				else UpdatePopupWidth();
			}
		}
	}

	public class TextBoxColorsBot : TextBoxBot
	{
		protected override void Calibrate()
		{
			if (WindowsTextBox != null)
			{
				Popup.Refresh();
				if (TextBox.Validator.ErrorPopup.IsDisplayed)
				{
					WindowsTextBox.BackColor = TextBox.Colors.ErrorFill;
					WindowsTextBox.ForeColor = TextBox.Colors.ErrorText;
				}
				else
				{
					WindowsTextBox.BackColor = TextBox.Colors.EditFill;
					WindowsTextBox.ForeColor = TextBox.Colors.EditText;
				}
			}
		}
	}

	public class TextBoxEditOffsetBot : TextBoxBot
	{
		protected override void Calibrate()
		{
			if (WindowsTextBox != null)
			{
				WindowsTextBox.Visible = false;
				Point lLocation = TextBox.CalculatedBounds.FormScrolled.Location;
				lLocation.Offset(TextBox.EditOffset.X, TextBox.EditOffset.Y);
				WindowsTextBox.Location = lLocation;
				WindowsTextBox.Visible = true;
			}
		}
	}

	public class TextBoxFontBot : TextBoxBot
	{
		protected override void Calibrate()
		{
			Label.AutoSize = TextBox.AutoSize;
			Label.Font = TextBox.Font;
			Label.AutoSize.Off();
			if (WindowsTextBox != null)
			{
				WindowsTextBox.Font = TextBox.Font;
			}
			TextBoxAutoSizeBot lBot = new TextBoxAutoSizeBot();
			lBot.Go(Controller);
		}
	}

	public abstract class TextBoxSizeBaseBot : TextBoxBot
	{
		private Size _NewSize;
	
		public void Go(TextBoxController aController, Size aNewSize)
		{
			_NewSize = aNewSize;
			Go(aController);
		}
		#region Properties
		public Size NewSize { get { return _NewSize; } }
		#endregion
	}

	public class TextBoxHeightBot : TextBoxSizeBaseBot
	{
		protected override void Calibrate()
		{
			Label.Bounds.Height = NewSize.Height;
			PopupBoundsRefresher.Enabled = false;
			Popup.Bounds.Height = NewSize.Height;
			PopupBoundsRefresher.Enabled = true;
			if (WindowsTextBox != null)
			{
				WindowsTextBox.Visible = false;
				if (!Controller.ParentCalibrating)
				{
					Popup.Refresh();
				}
				WindowsTextBox.Height = NewSize.Height - (TextBox.EditOffset.Y + TextBox.Style.BorderThickness);
				WindowsTextBox.Visible = true;
			}
		}
	}

	public class TextBoxLineCountBot : TextBoxBot
	{
		protected override void Calibrate()
		{
            Label.LineCount = TextBox.LineCount;
			TextBox.Bounds.Height = Label.Bounds.Height;
			UpdatePopupHeight();
			if (WindowsTextBox != null)
			{
				WindowsTextBox.Visible = false;
				SaveWindowsTextBoxSelection();
                WindowsTextBox.Multiline = TextBox.LineCount > 1;
                WindowsTextBox.WordWrap = TextBox.LineCount > 1;
                if (WindowsTextBox.Multiline)
                {
                    WindowsTextBox.ScrollBars = ScrollBars.Vertical;
                }
                else
                {
                    WindowsTextBox.ScrollBars = ScrollBars.None;
                }
				if (!Controller.ParentCalibrating)
				{
					Popup.Refresh();
				}
				CalculateWindowsTextBoxHeight();
				WindowsTextBox.Visible = true;
				RestoreWindowsTextBoxSelection();
			}
		}
	}

	public class TextBoxLocationBot : TextBoxBot
	{
		private void SetPopupLocation()
		{
			Point lLocation = TextBox.CalculatedBounds.FormScrolled.Location;
			PopupBoundsRefresher.Enabled = false;
			Popup.Bounds.Location = lLocation;
			PopupBoundsRefresher.Enabled = true;
		}

		private void SetWindowsTextBoxLocation()
		{
			Point lLocation = TextBox.CalculatedBounds.FormScrolled.Location;
			lLocation.Offset(TextBox.EditOffset.X, TextBox.EditOffset.Y);
			WindowsTextBox.Location = lLocation;
		}

		protected override void Calibrate()
		{
			SetPopupLocation();
			if (WindowsTextBox != null)
			{
				WindowsTextBox.Visible = false;
				SaveWindowsTextBoxSelection();
				if (!Controller.ParentCalibrating)
				{
					Popup.Refresh();
				}
				SetWindowsTextBoxLocation();
				WindowsTextBox.Visible = true;
				RestoreWindowsTextBoxSelection();
			}
		}
    }

    public class TextBoxMarginsBot : TextBoxBot
    {
        protected override void Calibrate()
        {
            Label.AutoSize = TextBox.AutoSize;
            Label.Margins = TextBox.Margins;
            Label.AutoSize.Off();
            TextBox.Bounds.Size = Label.Bounds.Size;
            if (WindowsTextBox != null)
            {
                WindowsTextBox.Visible = false;
                SaveWindowsTextBoxSelection();
                UpdatePopupSize();
                if (!Controller.ParentCalibrating)
                {
                    Popup.Refresh();
                }
                CalculateWindowsTextBoxSize();
                WindowsTextBox.Visible = true;
                RestoreWindowsTextBoxSelection();
            }
            else
            {
                if (!Controller.ParentCalibrating)
                {
                    TextBox.Refresh();
                }
            }
        }
    }

	public class TextBoxSizeBot : TextBoxSizeBaseBot
	{
		protected override void Calibrate()
		{
			Label.Bounds.Size = NewSize;
			PopupBoundsRefresher.Enabled = false;
			Popup.Bounds.Size = NewSize;
			PopupBoundsRefresher.Enabled = true;
			if (WindowsTextBox != null)
			{
				WindowsTextBox.Visible = false;
				if (!Controller.ParentCalibrating)
				{
					Popup.Refresh();
				}
				WindowsTextBox.Width = NewSize.Width - (TextBox.EditOffset.X + TextBox.Style.BorderThickness);
				WindowsTextBox.Height = NewSize.Height - (TextBox.EditOffset.Y + TextBox.Style.BorderThickness);
				WindowsTextBox.Visible = true;
			}
		}
	}

	public class TextBoxTextAlignmentBot : TextBoxBot
	{
		protected override void Calibrate()
		{
			Label.TextAlignment.Convert(TextBox.TextAlignment);
			if (!TextBox.Editing && !Controller.ParentCalibrating)
			{
				TextBox.Refresh();
			}
		}
	}

	public class TextBoxTextBot : TextBoxBot
	{
		private bool Validate()
		{
			bool result = false;
			string lOldText = TextBox.Text;
			string lNewText = TextBox.Text;
			bool lResult = TextBox.Validator.Validate(ref lNewText);
			if (lNewText != lOldText)
			{
				result = true;
				TextBox.Text = lNewText;
				Label.Text = lNewText;
				WindowsTextBox.Text = lNewText;
				if ((lOldText.Length < lNewText.Length) && (string.Compare(lOldText, 0, lNewText, 0, lOldText.Length, true) == 0))
				{
					TextBox.Controller.WindowsTextBox.SelectionStart = lOldText.Length;
					TextBox.Controller.WindowsTextBox.SelectionLength = lNewText.Length - lOldText.Length;
				}
			}
			if (lResult)
			{
				TextBox.Validator.Hide();
				WindowsTextBox.BackColor = TextBox.Colors.EditFill;
				WindowsTextBox.ForeColor = TextBox.Colors.EditText;
			}
			else
			{
				TextBox.Validator.Show();
				WindowsTextBox.BackColor = TextBox.Colors.ErrorFill;
				WindowsTextBox.ForeColor = TextBox.Colors.ErrorText;
			}
			return result;
		}

		protected override void Calibrate()
		{
			Label.Text = TextBox.Text;			
			if (WindowsTextBox != null)
			{
				WindowsTextBox.Visible = false;
				WindowsTextBox.Text = TextBox.Text;
				bool lOldValidState = TextBox.Validator.Valid;
				bool lValidate = Validate();
				if (lValidate && TextBox.TypeAhead)
				{
					CalculateTypeAhead();
					if (!Controller.ParentCalibrating)
					{
						Popup.Refresh();
					}
				}
				else if ((lOldValidState != TextBox.Validator.Valid) && (!Controller.ParentCalibrating))
				{
					Popup.Refresh();
				}
				WindowsTextBox.Visible = true;
			}
			else
			{
				TextBox.Refresh();
			}
		}
	}

	public class TextBoxTextWrapBot : TextBoxBot
	{
		protected override void Calibrate()
		{
			Label.TextWrap = TextBox.TextWrap;
			if (!TextBox.Editing && !Controller.ParentCalibrating)
			{
				TextBox.Refresh();
			}
		}
	}

	public class TextBoxTypeAheadMarginBot : TextBoxBot
	{
		protected override void Calibrate()
		{
			if (TextBox.TypeAhead && (WindowsTextBox != null))
			{
				CalculateTypeAhead();
				if (!Controller.ParentCalibrating)
				{
					Popup.Refresh();
				}
			}
		}
	}

	public class TextBoxValidateBot : TextBoxBot
	{
		private bool Validate()
		{
			bool result = false;
			string lOldText = TextBox.Text;
			string lNewText = TextBox.Text;
			bool lResult = TextBox.Validator.Validate(ref lNewText);
			if (lNewText != lOldText)
			{
				result = true;
				TextBox.Text = lNewText;
				Label.Text = lNewText;
				WindowsTextBox.Text = lNewText;
				if ((lOldText.Length < lNewText.Length) && (string.Compare(lOldText, 0, lNewText, 0, lOldText.Length, true) == 0) )
				{
					TextBox.Controller.WindowsTextBox.SelectionStart = lOldText.Length;
					TextBox.Controller.WindowsTextBox.SelectionLength = lNewText.Length - lOldText.Length;
				}
			}
			if (lResult)
			{
				TextBox.Validator.Hide();
				WindowsTextBox.BackColor = TextBox.Colors.EditFill;
				WindowsTextBox.ForeColor = TextBox.Colors.EditText;
			}
			else
			{
				TextBox.Validator.Show();
				WindowsTextBox.BackColor = TextBox.Colors.ErrorFill;
				WindowsTextBox.ForeColor = TextBox.Colors.ErrorText;
			}
			return result;
		}

		protected override void Calibrate()
		{
            if (WindowsTextBox != null)
            {
                WindowsTextBox.Text = TextBox.Text;
                bool lOldValidState = TextBox.Validator.Valid;
                bool lValidate = Validate();
                if (lValidate && TextBox.TypeAhead)
                {
                    CalculateTypeAhead();
                    if (!Controller.ParentCalibrating)
                    {
                        Popup.Refresh();
                    }
                }
                else if ((lOldValidState != TextBox.Validator.Valid) && !Controller.ParentCalibrating)
                {
                    Popup.Refresh();
                }
            }
		}
	}

	public class TextBoxWidthBot : TextBoxSizeBaseBot
	{
		protected override void Calibrate()
		{
			Label.Bounds.Width = NewSize.Width;
			PopupBoundsRefresher.Enabled = false;
			Popup.Bounds.Width = NewSize.Width;
			PopupBoundsRefresher.Enabled = true;
			if (WindowsTextBox != null)
			{
				WindowsTextBox.Visible = false;
				if (!Controller.ParentCalibrating)
				{
					Popup.Refresh();
				}
				WindowsTextBox.Width = NewSize.Width - (TextBox.EditOffset.X + TextBox.Style.BorderThickness);
				WindowsTextBox.Visible = true;
			}
		}
	}

	public class TextBoxWindowsTextBoxTextBot : TextBoxBot
	{
		private void Validate()
		{
			string lOldText = WindowsTextBox.Text;
			string lNewText = WindowsTextBox.Text;
			bool lResult = TextBox.Validator.Validate(ref lNewText);
			Label.Text = lNewText;
			TextBox.Text = lNewText;

			if (lNewText != lOldText)
			{
				WindowsTextBox.Text = lNewText;
				if ((lOldText.Length < lNewText.Length) && (string.Compare(lOldText, 0, lNewText, 0, lOldText.Length, true) == 0))
				{
					TextBox.Controller.WindowsTextBox.SelectionStart = lOldText.Length;
					TextBox.Controller.WindowsTextBox.SelectionLength = lNewText.Length - lOldText.Length;
				}
			}
			if (lResult)
			{
				TextBox.Validator.Hide();
				WindowsTextBox.BackColor = TextBox.Colors.EditFill;
				WindowsTextBox.ForeColor = TextBox.Colors.EditText;
			}
			else
			{
				TextBox.Validator.Show();
				WindowsTextBox.BackColor = TextBox.Colors.ErrorFill;
				WindowsTextBox.ForeColor = TextBox.Colors.ErrorText;
			}
		}

		protected override void Calibrate()
		{
			if ((WindowsTextBox != null) && !Controller.StartingEdit && !Controller.EndingEdit)
			{
				Validate();
				if (TextBox.TypeAhead)
				{
					CalculateTypeAhead();
					if (!Controller.ParentCalibrating)
					{
						Popup.Refresh();
					}
				}
				Controller.TriggerTextChanged(WindowsTextBox.Text);
			}
		}
	}
}
