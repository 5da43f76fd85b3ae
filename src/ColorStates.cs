using System.Drawing;

namespace quavono
{
	public class ErrorColorState : EditColorState
	{
		private Color _Error;
		private bool _ShowError;

		public ErrorColorState()
		{
			_ShowError = true;
			Show = true;
		}

		public override void Copy(ColorState aColorState)
		{
			base.Copy(aColorState);
			ErrorColorState lErrorColorState = (ErrorColorState) aColorState;
			_Error = lErrorColorState._Error;
			_ShowError = lErrorColorState._ShowError;
		}

		public Color Error
		{
			get
			{
				return _Error;
			}
			set
			{
				_Error = value;
			}
		}

		public bool ShowError
		{
			get
			{
				return _ShowError;
			}
			set
			{
				_ShowError = value;
			}
		}

	}

	public class HotSelectedColorState : DisabledSelectedColorState
	{
		private Color _HotSelected;
		private bool _ShowHotSelected;

		public HotSelectedColorState()
		{
			_ShowHotSelected = true;
			Show = true;
		}

		public override void Copy(ColorState aColorState)
		{
			base.Copy(aColorState);
			HotSelectedColorState lHotSelectedColorState = (HotSelectedColorState) aColorState;
			_HotSelected = lHotSelectedColorState._HotSelected;
			_ShowHotSelected = lHotSelectedColorState._ShowHotSelected;
		}

		public Color HotSelected
		{
			get
			{
				return _HotSelected;
			}
			set
			{
				_HotSelected = value;
			}
		}

		public bool ShowHotSelected
		{
			get
			{
				return _ShowHotSelected;
			}
			set
			{
				_ShowHotSelected = value;
			}
		}

	}

	public class LockedColorState : DownColorState
	{
		private Color _Locked;
		private bool _ShowLocked;
		private Color _Selected;
		private bool _ShowSelected;

		public LockedColorState()
		{
			_ShowLocked = true;
			_ShowSelected = true;
			Show = true;
			Show = true;
		}
		public override void Copy(ColorState aColorState)
		{
			base.Copy(aColorState);
			LockedColorState lLockedColorState = (LockedColorState) aColorState;
			_Locked = lLockedColorState._Locked;
			_ShowLocked = lLockedColorState._ShowLocked;
			_Selected = lLockedColorState._Selected;
			_ShowSelected = lLockedColorState._ShowSelected;
		}

		public Color Selected
		{
			get
			{
				return _Selected;
			}
			set
			{
				_Selected = value;
			}
		}

		public bool ShowSelected
		{
			get
			{
				return _ShowSelected;
			}
			set
			{
				_ShowSelected = value;
			}
		}

		public Color Locked
		{
			get
			{
				return _Locked;
			}
			set
			{
				_Locked = value;
			}
		}

		public bool ShowLocked
		{
			get
			{
				return _ShowLocked;
			}
			set
			{
				_ShowLocked = value;
			}
		}


	}

	public class MixedColorState : DownColorState
	{
		private Color _Mixed;
		private bool _ShowMixed;

		public MixedColorState()
		{
			_ShowMixed = true;
			Show = true;
		}

		public override void Copy(ColorState aColorState)
		{
			base.Copy(aColorState);
			MixedColorState lMixedColorState = (MixedColorState) aColorState;
			_Mixed = lMixedColorState._Mixed;
			_ShowMixed = lMixedColorState._ShowMixed;
		}

		public Color Mixed
		{
			get
			{
				return _Mixed;
			}
			set
			{
				_Mixed = value;
			}
		}

		public bool ShowMixed
		{
			get
			{
				return _ShowMixed;
			}
			set
			{
				_ShowMixed = value;
			}
		}

	}

	public class NormalPlusErrorColorState : ColorState
	{
		private Color _Error;
		private bool _ShowError;

		public NormalPlusErrorColorState()
		{
			_ShowError = true;
			Show = true;
		}

		public override void Copy(ColorState aColorState)
		{
			base.Copy(aColorState);
			NormalPlusErrorColorState lNormalPlusErrorColorState = (NormalPlusErrorColorState) aColorState;
			_Error = lNormalPlusErrorColorState._Error;
			_ShowError = lNormalPlusErrorColorState._ShowError;
		}

		public Color Error
		{
			get
			{
				return _Error;
			}
			set
			{
				_Error = value;
			}
		}

		public bool ShowError
		{
			get
			{
				return _ShowError;
			}
			set
			{
				bool wasShowError = _ShowError;
				_ShowError = value;
				if (_ShowError != wasShowError)
					Show = _ShowError;
			}
		}
	}
}
