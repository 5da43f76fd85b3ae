/*
 * Paints a tool button as fill, then border, then a centered image, using state that Prepare
 * caches and Cleanup clears. Fill and border each pick one state in the priority order locked,
 * selected, down, hot, enabled, disabled. A state is taken only when its Show flag in
 * ToolButtonColors is set. The image uses a coarser rule with three generated images. The Is
 * properties read the live button, so they work only between Prepare and Cleanup.
 */
namespace quavono
{
	using System;
	using System.Drawing;
	
	public class ToolButtonPainter : Painter
	{
		private ToolButton _ToolButton;
		private ToolButtonColors _Colors;
		private ToolButtonBrushes _Brushes;
		private ToolButtonPens _Pens;
		private Rectangle _FillRectangle;
		private Rectangle _BorderRectangle;
		
		//*******************
		//Protected Methods -
		//*******************
		
		protected void PaintFill(Graphics aGraphics)
		{
			// The first matching branch wins. For example, a selected button that is also hovered
			// uses the selected fill, not the hot one.
			if(IsLocked && _Colors.ShowLockedFill)
			{
				// When ShowFill is on and the locked color passes IsTranslucent, the normal fill
				// is painted underneath first.
				if(_Colors.ShowFill && IsTranslucent(_Colors.LockedFill))
				{
					aGraphics.FillRectangle(_Brushes.Fill,_FillRectangle);
				}
				aGraphics.FillRectangle(_Brushes.LockedFill,_FillRectangle);
			}
			else if(IsSelected && _Colors.ShowSelectedFill)
			{
				if(_Colors.ShowFill && IsTranslucent(_Colors.SelectedFill))
				{
					aGraphics.FillRectangle(_Brushes.Fill,_FillRectangle);
				}
				aGraphics.FillRectangle(_Brushes.SelectedFill,_FillRectangle);
			}
			else if(IsDown && _Colors.ShowDownFill)
			{
				if(_Colors.ShowFill && IsTranslucent(_Colors.DownFill))
				{
					aGraphics.FillRectangle(_Brushes.Fill,_FillRectangle);
				}
				aGraphics.FillRectangle(_Brushes.DownFill,_FillRectangle);
			}
			else if(IsHot && _Colors.ShowHotFill)
			{
				if(_Colors.ShowFill && IsTranslucent(_Colors.HotFill))
				{
					aGraphics.FillRectangle(_Brushes.Fill,_FillRectangle);
				}
				aGraphics.FillRectangle(_Brushes.HotFill,_FillRectangle);
			}
			else if(IsEnabled && _Colors.ShowFill)
			{
				// An enabled button with ShowFill off gets no fill, since the disabled branch
				// requires IsDisabled.
				aGraphics.FillRectangle(_Brushes.Fill,_FillRectangle);
			}
			else if(IsDisabled && _Colors.ShowDisabledFill)
			{
				aGraphics.FillRectangle(_Brushes.DisabledFill,_FillRectangle);
			}
		}
		
		protected void PaintBorder(Graphics aGraphics)
		{
			// Uses the same state order as PaintFill, and each branch draws one outline with a pen
			// from ToolButtonPens.
			if(IsLocked && _Colors.ShowLockedBorder)
			{
				aGraphics.DrawRectangle(_Pens.LockedBorder,_BorderRectangle);
			}
			else if(IsSelected && _Colors.ShowSelectedBorder)
			{
				aGraphics.DrawRectangle(_Pens.SelectedBorder,_BorderRectangle);
			}
			else if(IsDown && _Colors.ShowDownBorder)
			{
				aGraphics.DrawRectangle(_Pens.DownBorder,_BorderRectangle);
			}
			else if(IsHot && _Colors.ShowHotBorder)
			{
				aGraphics.DrawRectangle(_Pens.HotBorder,_BorderRectangle);
			}
			else if(IsEnabled && _Colors.ShowBorder)
			{
				aGraphics.DrawRectangle(_Pens.Border,_BorderRectangle);
			}
			else if(IsDisabled && _Colors.ShowDisabledBorder)
			{
				aGraphics.DrawRectangle(_Pens.DisabledBorder,_BorderRectangle);
			}
		}
		
		protected void PaintImage(Graphics aGraphics)
		{
			Image image;
			
			// Any active or displayed state uses the hot image. Only a plain enabled button uses
			// the normal image, and every other case uses the disabled image.
			if(IsDown || IsSelected || IsLocked || IsHot || IsDisplayed)
			{
				image = _ToolButton.GeneratedImages.Hot;
			}
			else if(IsEnabled)
			{
				image = _ToolButton.GeneratedImages.Normal;
			}
			else 
			{
				image = _ToolButton.GeneratedImages.Disabled;
			}

			// A null image skips drawing.
			if(image != null)
			{
				// Centers by integer division within the fill rectangle. For example, a 23 by 22
				// fill with a 16 by 16 image gives (3, 3), and an image wider than the fill gives
				// a negative x.
				int x = (_FillRectangle.Width - image.Width) / 2;
				int y = (_FillRectangle.Height - image.Height) / 2;
				// The offset applies to hot buttons that are neither down nor selected when
				// OffsetHotImage is set, moving (3, 3) to (2, 2). A locked hot button still gets
				// it.
				if(IsHot && !IsDown && !IsSelected && _Colors.OffsetHotImage)
				{
					x--;
					y--;
				}
				aGraphics.DrawImage(image,x,y);
			}
		}
		
		//******************
		//Painter methods -
		//******************
		
		public override void Prepare(Graphics aGraphics, Control aControl)
		{
			// Throws InvalidCastException for any control that is not a ToolButton.
			_ToolButton = (ToolButton)aControl;
			_Colors = _ToolButton.Colors;
			// New brush and pen factories on each Prepare pick up color changes made since the
			// last paint.
			_Brushes = new ToolButtonBrushes(_Colors);
			_Pens = new ToolButtonPens(_Colors);
			_FillRectangle = _ToolButton.Bounds.AsZeroBasisRectangle;
			_BorderRectangle = _ToolButton.Bounds.AsZeroBasisDrawRectangle;
		}
		
		public override void Paint(Graphics aGraphics, Control aControl)
		{
			// The image is drawn last so it sits above the fill and border.
			PaintFill(aGraphics);
			PaintBorder(aGraphics);
			PaintImage(aGraphics);
		}
		
		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			// After this, the Is properties throw until the next Prepare.
			_ToolButton = null;			
			_Colors = null;
			_Brushes = null;
			_Pens = null;
		}

		//******************
		//Public Properties -
		//******************
		
		public bool IsEnabled
		{
			get{return _ToolButton.ParentEnabled;}
		}
		
		public bool IsDisabled
		{
			get{return !_ToolButton.ParentEnabled;}
		}
		
		public bool IsHot
		{
			get{return _ToolButton.IsHot;}
		}
		
		public bool IsDown
		{
			// Down requires hover, a held left button, and the last mouse-move point inside the
			// scrolled calculated bounds. Dragging off the button while the button is held clears
			// it.
			get{return _ToolButton.IsHot && _ToolButton.Mouse.LeftButtonDown && _ToolButton.CalculatedBounds.Scrolled.Contains(_ToolButton.MouseMovePoint);}
		}
		
		public bool IsLocked
		{
			get{return _ToolButton.Locked;}
		}
		
		public bool IsSelected
		{
			get{return _ToolButton.Selected;}
		}
	
		public bool IsDisplayed
		{
			// Affects only the image choice. Fill and border ignore it.
			get{return _ToolButton.Displayed;}
		}

		public ToolButton ToolButton
		{
			get{return _ToolButton;}
		}
		
		public ToolButtonColors Colors
		{
			get{return _Colors;}
		}
		
		public ToolButtonBrushes PainterBrushes
		{
			get{return _Brushes;}
		}
		
		public ToolButtonPens PainterPens
		{
			get{return _Pens;}
		}
		
		public Rectangle FillRectangle
		{
			get{return _FillRectangle;}
		}
	
		public Rectangle BorderRectangle
		{
			get{return _BorderRectangle;}
		}
	}	
}
