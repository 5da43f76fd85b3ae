using System.Drawing;


namespace quavono
{
	public class BasicPopupColors : ControlColors 
	{
		public BasicPopupColors()
		{
			_Fill	= new HotColorState();
			_Border = new HotColorState();

			_Fill.ShowHot	= false;
			_Border.ShowHot = false;
		}

		protected override void InternalCopy(ControlColors aControlColors)
		{
			BasicPopupColors lBasicPopupColors = (BasicPopupColors) aControlColors;
			_Fill.Copy(lBasicPopupColors._Fill);
			_Border.Copy(lBasicPopupColors._Border);
		}

		public Color Fill	
		{
			get  
			{
				return _Fill.Normal;
			}
			set 
			{
				_Fill.Normal = value; TriggerChanged();
			}
		}

		public Color HotFill	
		{
			get  
			{
				return _Fill.Hot;
			}
			set  
			{
				_Fill.Hot = value; TriggerChanged();
			}
		}

		public Color DisabledFill	
		{
			get  
			{
				return _Fill.Disabled;
			}
			set  
			{
				_Fill.Disabled = value; TriggerChanged();
			}
		}

		public bool ShowFill	
		{
			get  
			{
				return _Fill.ShowNormal;
			}
			set  
			{
				_Fill.ShowNormal = value; TriggerChanged();
			}
		}

		public bool ShowHotFill	
		{
			get  
			{
				return _Fill.ShowHot;
			}
			set  
			{
				_Fill.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged();
			}
		}

		public bool ShowDisabledFill	
		{
			get  
			{
				return _Fill.ShowDisabled;
			}
			set  
			{
				_Fill.ShowDisabled = value;
				TriggerChanged();
			}
		}

		public Color Border	
		{
			get  
			{
				return _Border.Normal;
			}
			set  
			{
				_Border.Normal = value; TriggerChanged();
			}
		}

		public Color HotBorder	
		{
			get  
			{
				return _Border.Hot;
			}
			set  
			{
				_Border.Hot = value; TriggerChanged();
			}
		}

		public Color DisabledBorder	
		{
			get  
			{
				return _Border.Disabled;
			}
			set  
			{
				_Border.Disabled = value; TriggerChanged();
			}
		}

		public bool ShowBorder	
		{
			get  
			{
				return _Border.ShowNormal;
			}
			set  
			{
				_Border.ShowNormal = value; TriggerChanged();
			}
		}

		public bool ShowHotBorder	
		{
			get  
			{
				return _Border.ShowHot;
			}
			set  
			{
				_Border.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged();
			}
		}

		public bool ShowDisabledBorder	
		{
			get  
			{
				return _Border.ShowDisabled;
			}
			set  
			{
				_Border.ShowDisabled = value; TriggerChanged();
			}
		}

		private HotColorState _Fill;
		private HotColorState _Border;
	}

	public class BlueXPThemeBasicPopupColors : BasicPopupColors
	{
		public BlueXPThemeBasicPopupColors()
		{
			Fill			= Color.FromArgb(236, 233, 216);
			DisabledFill	= Color.FromArgb(236, 233, 216);
			HotFill			= Color.FromArgb(236, 233, 216);
			Border			= Color.FromArgb(138, 134, 122);
			DisabledBorder	= Color.FromArgb(138, 134, 122);
			HotBorder		= Color.FromArgb(49, 106, 197);
		}
	}

	public class HomesteadXPThemeBasicPopupColors : BasicPopupColors
	{
		public HomesteadXPThemeBasicPopupColors()
		{
			Fill			= Color.FromArgb(236, 233, 216);
			DisabledFill	= Color.FromArgb(236, 233, 216);
			HotFill			= Color.FromArgb(236, 233, 216);
			Border			= Color.FromArgb(138, 134, 122);
			DisabledBorder	= Color.FromArgb(138, 134, 122);
			HotBorder		= Color.FromArgb(147, 160, 112);
		}
	}

	public class MetallicXPThemeBasicPopupColors : BasicPopupColors
	{
		public MetallicXPThemeBasicPopupColors()
		{
			Fill			= Color.FromArgb(229, 228, 232);
			DisabledFill	= Color.FromArgb(229, 228, 232);
			HotFill			= Color.FromArgb(229, 228, 232);
			Border			= Color.FromArgb(197, 194, 184);
			DisabledBorder	= Color.FromArgb(197, 194, 184);
			HotBorder		= Color.FromArgb(169, 171, 181);
		}
	}

	public class XPThemeBasicPopupColors : BasicPopupColors
	{
		public XPThemeBasicPopupColors()
		{
			Copy(TackleBox.Colors.XPThemeBasicPopupColors);
		}
		
		public override void SystemColorsChanged()
		{
			Copy(TackleBox.Colors.XPThemeBasicPopupColors);
		}

	}

	public class BasicPopupBrushes
	{
		public BasicPopupBrushes(BasicPopupColors aBasicPopupColors)
		{
			_Colors = aBasicPopupColors;
		}

		public Brush Fill
		{
			get
			{
				return new SolidBrush(_Colors.Fill);
			}
		}

		public Brush HotFill
		{
			get
			{
				return new SolidBrush(_Colors.HotFill);
			}
		}

		public Brush DisabledFill
		{
			get
			{
				return new SolidBrush(_Colors.DisabledFill);
			}
		}
		
		private BasicPopupColors _Colors;
	}


	public class BasicPopupPainter : Painter
	{
		public override void Prepare(Graphics aGraphics, Control aControl)
		{
			_BasicPopup = (BasicPopup) aControl;
			_Colors = _BasicPopup.Colors;
			_Brushes = new BasicPopupBrushes(_Colors);
			_Pens = new BasicPopupPens(_Colors);
			_FillRectangle = _BasicPopup.Bounds.AsZeroBasisRectangle;
			_BorderRectangle = _BasicPopup.Bounds.AsZeroBasisDrawRectangle;
		}

		public override void Paint(Graphics aGraphics, Control aControl)
		{
			PaintFill(aGraphics);
			PaintBorder(aGraphics);
		}

		public override void Cleanup(Graphics aGraphics, Control aControl)
		{
			_BasicPopup = null;
			_Colors = null;
			_Brushes = null;
			_Pens = null;
		}


		protected void PaintFill(Graphics aGraphics)
		{
			if (IsHot && _Colors.ShowHotFill)
			{
				if (_Colors.ShowFill && IsTranslucent(_Colors.HotFill))
					aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);	
			
				aGraphics.FillRectangle(_Brushes.HotFill, _FillRectangle);
			}
			else
			{
				if (IsEnabled && _Colors.ShowFill)
					aGraphics.FillRectangle(_Brushes.Fill, _FillRectangle);
				else
				{
					if (IsDisabled && _Colors.ShowDisabledFill)
						aGraphics.FillRectangle(_Brushes.DisabledFill, _FillRectangle);
				}
			}
		}

		protected void PaintBorder(Graphics aGraphics)
		{
			if (IsHot && _Colors.ShowHotBorder)
				aGraphics.DrawRectangle(_Pens.HotBorder, _BorderRectangle);
			else
			{
				if (IsEnabled && _Colors.ShowBorder)
					aGraphics.DrawRectangle(_Pens.Border, _BorderRectangle);
				else
				{
					if (IsDisabled && _Colors.ShowDisabledBorder)
						aGraphics.DrawRectangle(_Pens.DisabledBorder, _BorderRectangle);
				}
			}
		}

		public bool IsEnabled
		{
			get
			{
				return _BasicPopup.ParentEnabled;
			}
		}

		public bool IsDisabled
		{
			get
			{
				return !_BasicPopup.ParentEnabled;
			}
		}

		public bool IsHot
		{
			get
			{
				return _BasicPopup.IsHot;
			}
		}

		public BasicPopup BasicPopup
		{
			get
			{
				return _BasicPopup;
			}
		}

		public BasicPopupColors Colors
		{
			get
			{
				return _Colors;
			}
		}

		public BasicPopupBrushes Brushes
		{
			get
			{
				return _Brushes;
			}
		}

		public BasicPopupPens Pens
		{
			get
			{
				return _Pens;
			}
		}


		public Rectangle FillRectangle
		{
			get
			{
				return _FillRectangle;
			}
		}

		public Rectangle BorderRectangle
		{
			get
			{
				return _BorderRectangle;
			}
		}

		private BasicPopup _BasicPopup;
		private BasicPopupColors _Colors;
		private BasicPopupBrushes _Brushes;
		private BasicPopupPens _Pens;
		private Rectangle _FillRectangle;
		private Rectangle _BorderRectangle;
	}

	public class BasicPopupPens
	{
		public BasicPopupPens(BasicPopupColors aBasicPopupColors)
		{
			_Colors = aBasicPopupColors;
		}

		public Pen Border
		{
			get
			{
				return new Pen(_Colors.Border);
			}
		}

		public Pen HotBorder
		{
			get
			{
				return new Pen(_Colors.HotBorder);
			}
		}

		public Pen DisabledBorder
		{
			get
			{
				return new Pen(_Colors.DisabledBorder);
			}
		}
		
		private BasicPopupColors _Colors;

	}
}
