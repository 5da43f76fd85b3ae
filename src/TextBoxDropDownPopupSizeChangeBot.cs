/*
 * Resizes the popup's list to match a new popup size. The list gets that size minus 2 in each
 * dimension, and the vertical offset is chosen from the new width. A displayed shadow is hidden
 * during the change and restored afterwards.
 */
namespace quavono
{
	using System.Drawing;

	public class TextBoxDropDownPopupSizeChangeBot : TextBoxDropDownBot
	{
		private void AdjustPopupVerticalOffset(int aNewWidth)
		{
			if (aNewWidth <= TextBoxDropDown.Bounds.Width)
			{
				DropDownPopup.VerticalOffset = 1;
				return;
			}
			
			DropDownPopup.VerticalOffset = 0;		
		}

		private void AdjustShadow()
		{			
			if (DropDownPopup.IsDisplayed && DropDownPopup.Bounds.Width == TextBoxDropDown.Bounds.Width)
			{
				Shadow.BottomRightVisible = false;
			}
			else
			{
				Shadow.BottomRightVisible = true;
			}

			Shadow.Bounds.Width = TextBoxDropDown.Bounds.Width;		
		}




		protected override void Calibrate()
		{			
		}




		public void Go(TextBoxDropDownController aController, Size aNewSize)
		{			
			Go(aController);

			if (DropDownPopup.IsDisplayed)
			{
				Shadow.Hide();
			}

			Size tSize = aNewSize;
			// For example, a 200 by 150 popup leaves a 198 by 148 list.
			tSize.Width -= 2;
			tSize.Height -= 2;

			ListBox.Bounds.Size = tSize;
			AdjustPopupVerticalOffset(aNewSize.Width);

			if (DropDownPopup.IsDisplayed)
			{
				AdjustShadow();
				Shadow.Show();
			}
		}
	}
}
