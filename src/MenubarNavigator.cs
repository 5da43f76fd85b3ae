/*
 * Tracks which menubar button is current for keyboard navigation and keeps it in step with the
 * form's hot control selector. Next and Previous move the current button around the collection
 * with wraparound, lock it hot and push it to the selector. Hot changes on the buttons flow back
 * in through MenuButtonHotChangedHandler. _SettingHotControl mutes that handler while this class
 * sets the hot control itself.
 */
using System;
using quavono;

namespace quavono
{
	public class MenubarNavigator
	{
		private MenuButtonCollection	_MenuButtons;
		private MenuButton				_Current;
		private HotControlSelector		_HotControlSelector;
		private bool					_SettingHotControl;
		
		public MenubarNavigator( MenuButtonCollection aMenuButtons )
		{
			_MenuButtons = aMenuButtons;
			
			foreach( MenuButton lMenuButton in _MenuButtons )
			{
				Add( lMenuButton );
			}	
		}

		/// <summary>
		/// When another button turns hot, it becomes current and inherits the previous button's
		/// locked-hot state. When a button goes cold, current is cleared only if it is neither
		/// displayed nor locked hot.
		/// </summary>
		private void MenuButtonHotChangedHandler( Control aControl, bool aNewHot, bool aOldHot )
		{
			if( ! _SettingHotControl )
			{
				if( aControl.IsHot )
				{
					bool lLockedHot;
					
					if( _Current != null )
						lLockedHot = _Current.LockedHot;
					else
						lLockedHot = false;
					
					ClearLockedHot();
					
					_Current = (MenuButton) aControl;
					
					if( lLockedHot )
						_Current.LockedHot = true;
				}
				else if( ( _Current != null ) && ( ! _Current.IsDisplayed ) && ( ! _Current.LockedHot ) )
				{
					_Current = null;
				}
			}
		}
		
		private void CurrentToHot()
		{
			_SettingHotControl = true;
			try
			{
				_HotControlSelector.HotControl = _Current;
			}
			finally
			{
				_SettingHotControl = false;
			}
		}
		
		private void ClearLockedHot()
		{
			if( ( _Current != null ) && _Current.LockedHot )
			{
				_Current.LockedHot = false;
				_Current.Refresh();
			}
		}

		public void Next()
		{
			if( _HotControlSelector == null )
				throw new Exception( GetType().FullName + ".NavigateDown(): No HotControlSelector assigned." );
	
			ClearLockedHot();

			if( _MenuButtons.Count > 0 )
			{
				// Example with 3 buttons and current at index 2: the index becomes 3, which wraps
				// to 0.
				int	lIndex = _MenuButtons.IndexOf( _Current );
				
				lIndex++;
				
				if( lIndex >= _MenuButtons.Count )
					lIndex = 0;
				
				_Current = (MenuButton) _MenuButtons[ lIndex ];
				
				_Current.LockedHot = true;
				
				CurrentToHot();
			}
		}
		public void Previous()
		{
			if( _HotControlSelector == null )
				throw new Exception( GetType().FullName + ".NavigateDown(): No HotControlSelector assigned." );
	
			ClearLockedHot();
	
			if( _MenuButtons.Count > 0 )
			{
				// Example with current at index 0: the index becomes -1, which wraps to Count - 1.
				int	lIndex = _MenuButtons.IndexOf( _Current );
				
				lIndex--;
				
				if( lIndex < 0 )
					lIndex = _MenuButtons.Count - 1;
				
				_Current = (MenuButton) _MenuButtons[ lIndex ];
				
				_Current.LockedHot = true;
			
				CurrentToHot();
			}
		}

		public void Add( MenuButton aMenuButton )
		{
			aMenuButton.HotChanged += new ControlHotChangedDelegate( MenuButtonHotChangedHandler );
		}
		public void Remove( MenuButton aMenuButton )
		{
			aMenuButton.HotChanged -= new ControlHotChangedDelegate( MenuButtonHotChangedHandler );
		}

		public void On( HotControlSelector aHotControlSelector )
		{
			if( aHotControlSelector == null )
				throw new Exception( GetType().FullName + string.Format( ".On(): aHotControlSelector is null" ) );
			
			_HotControlSelector = aHotControlSelector;
		}
		/// <summary>
		/// The order matters here, because CurrentToHot with a null current still needs the
		/// selector, so the selector is dropped last.
		/// </summary>
		public void Off()
		{
			ClearLockedHot();
			_Current = null;
			CurrentToHot();
			_HotControlSelector = null;
		}
		
		public MenuButton Current
		{
			get{ return _Current; }
			// Clears the lock on the old current button but does not lock the new one; callers set
			// LockedHot afterwards.
			set
			{
				ClearLockedHot();
				
				_Current = value;
				
				CurrentToHot();
			}
		}
	}
}
