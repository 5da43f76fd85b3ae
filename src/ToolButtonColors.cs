/*
 * Stores tool button fill and border settings, each as a LockedColorState. Each state carries
 * normal, hot, disabled, down, locked and selected colors plus a show flag per state, and the
 * class adds one flag for offsetting the hot image. Every property setter writes one member and
 * then calls TriggerChanged, and the hot-state show setters also write ShowHotCounter.
 * ToolButtonPainter, ToolButtonBrushes and ToolButtonPens read these values, and the theme
 * subclasses set them in their constructors.
 */
namespace quavono
{
	using System.Drawing;

	public class ToolButtonColors : ControlColors
	{
		/// <summary>
		/// Fill colors and show flags for every button state.
		/// </summary>
		private LockedColorState _Fill;
		/// <summary>
		/// Border colors and show flags, configured separately from the fills.
		/// </summary>
		private LockedColorState _Border;
		
		/// <summary>
		/// When true, ToolButtonPainter shifts the image of a hot, not down, not selected button
		/// one pixel up and left. ToolDropDownColors.AfterApply sets it on its inner button.
		/// </summary>
		private bool _OffsetHotImage;
		
		public ToolButtonColors() : base()
		{
			_Fill = new LockedColorState();
			_Border = new LockedColorState();
			
			// Defaults: the hot fill is shown, normal and disabled borders are hidden, and hot and
			// down borders are shown. The remaining show flags keep the values LockedColorState
			// starts with.
			_Fill.ShowHot = true;
			ShowHotCounter.Value = true;
			_Border.ShowNormal = false;
			_Border.ShowDisabled = false;
			_Border.ShowHot = true;
			_Border.ShowDown = true;
			ShowHotCounter.Value = true;
		}
		
		//********************
		//Protected Methods -
		//********************

		protected override void InternalCopy(ControlColors aControlColors)
		{
			// Throws InvalidCastException for a source that is not a ToolButtonColors. Copies both
			// color states and the image-offset flag.
			ToolButtonColors colors = (ToolButtonColors)aControlColors;
			_Fill.Copy(colors._Fill);
			_Border.Copy(colors._Border);
			_OffsetHotImage = colors._OffsetHotImage;
		}

		//********************
		//Public Properties -
		//********************

		public bool OffsetHotImage
		{
			get{return _OffsetHotImage;}
			set
			{
				_OffsetHotImage = value;
				// Changing only this flag still calls TriggerChanged, like the color setters.
				TriggerChanged();
			}
		}
		
		public Color Fill
		{
			get{return _Fill.Normal;}
			set
			{
				_Fill.Normal = value;
				TriggerChanged();
			}
		}

		public Color HotFill
		{
			get{return _Fill.Hot;}
			set
			{
				_Fill.Hot = value;
				TriggerChanged();
			}
		}

		public Color DisabledFill
		{
			get{return _Fill.Disabled;}
			set
			{
				_Fill.Disabled = value;
				TriggerChanged();
			}
		}

		public Color DownFill
		{
			get{return _Fill.Down;}
			set
			{
				_Fill.Down = value;
				TriggerChanged();
			}
		}

		public Color LockedFill
		{
			get{return _Fill.Locked;}
			set
			{
				_Fill.Locked = value;
				TriggerChanged();
			}
		}

		public Color SelectedFill
		{
			get{return _Fill.Selected;}
			set
			{
				_Fill.Selected = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// ShowFill also gates the underlay that ToolButtonPainter paints beneath a state fill that
		/// passes IsTranslucent.
		/// </summary>
		public bool ShowFill
		{
			get{return _Fill.ShowNormal;}
			set
			{
				_Fill.ShowNormal = value;
				TriggerChanged();
			}
		}

		public bool ShowHotFill
		{
			get{return _Fill.ShowHot;}
			set
			{
				_Fill.ShowHot = value;
				// The fill and border hot show setters both write the same ShowHotCounter.
				ShowHotCounter.Value = value;
				TriggerChanged();
			}
		}

		public bool ShowDisabledFill
		{
			get{return _Fill.ShowDisabled;}
			set
			{
				_Fill.ShowDisabled = value;
				TriggerChanged();
			}
		}

		public bool ShowDownFill
		{
			get{return _Fill.ShowDown;}
			set
			{
				_Fill.ShowDown = value;
				TriggerChanged();
			}
		}

		public bool ShowLockedFill
		{
			get{return _Fill.ShowLocked;}
			set
			{
				_Fill.ShowLocked = value;
				TriggerChanged();
			}
		}

		public bool ShowSelectedFill
		{
			get{return _Fill.ShowSelected;}
			set
			{
				_Fill.ShowSelected = value;
				TriggerChanged();
			}
		}

		public Color Border
		{
			get{return _Border.Normal;}
			set
			{
				_Border.Normal = value;
				TriggerChanged();
			}
		}

		public Color HotBorder
		{
			get{return _Border.Hot;}
			set
			{
				_Border.Hot = value;
				TriggerChanged();
			}
		}

		public Color DisabledBorder
		{
			get{return _Border.Disabled;}
			set
			{
				_Border.Disabled = value;
				TriggerChanged();
			}
		}

		public Color DownBorder
		{
			get{return _Border.Down;}
			set
			{
				_Border.Down = value;
				TriggerChanged();
			}
		}

		public Color LockedBorder
		{
			get{return _Border.Locked;}
			set
			{
				_Border.Locked = value;
				TriggerChanged();
			}
		}

		public Color SelectedBorder
		{
			get{return _Border.Selected;}
			set
			{
				_Border.Selected = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// The constructor sets this false, so an enabled button in its plain state draws no
		/// outline until it is turned on.
		/// </summary>
		public bool ShowBorder
		{
			get{return _Border.ShowNormal;}
			set
			{
				_Border.ShowNormal = value;
				TriggerChanged();
			}
		}

		public bool ShowHotBorder
		{
			get{return _Border.ShowHot;}
			set
			{
				_Border.ShowHot = value;
				ShowHotCounter.Value = value;
				TriggerChanged();
			}
		}

		/// <summary>
		/// The constructor sets this false, so the disabled branch of PaintBorder draws nothing
		/// until it is turned on.
		/// </summary>
		public bool ShowDisabledBorder
		{
			get{return _Border.ShowDisabled;}
			set
			{
				_Border.ShowDisabled = value;
				TriggerChanged();
			}
		}

		public bool ShowDownBorder
		{
			get{return _Border.ShowDown;}
			set
			{
				_Border.ShowDown = value;
				TriggerChanged();
			}
		}

		public bool ShowLockedBorder
		{
			get{return _Border.ShowLocked;}
			set
			{
				_Border.ShowLocked = value;
				TriggerChanged();
			}
		}

		public bool ShowSelectedBorder
		{
			get{return _Border.ShowSelected;}
			set
			{
				_Border.ShowSelected = value;
				TriggerChanged();
			}
		}
	}
}
