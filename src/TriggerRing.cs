/*
 * Groups popup triggers whose controls share one parent and gives them hot tracking. Once one
 * popup has been opened directly, moving the hot state onto another trigger's control opens that
 * trigger's popup. A popup's AfterShow switches HotTrack on and AfterHide switches it off, except
 * for shows made by the ring itself, which _ShowingHotTrackPopup marks. MenuButtonTriggerRing
 * keeps its triggers sorted by left edge and adds wraparound Next and Previous lookups, using the
 * order that MenuButtonTriggerSorter supplies.
 */
using System;


namespace quavono
{
	public class TriggerRing
	{
		private TriggerCollection	_Triggers;
		private Trigger				_HotTrigger;
		private TriggerDragTunnel	_DragTunnel;
		private HotSensor			_HotSensor;

		private bool				_HotTrack;
		private bool				_ShowingHotTrackPopup;
		
		public TriggerRing()
		{
			_Triggers = new TriggerCollection();
			_Triggers.Added += new TriggerAddedDelegate( TriggersAddedHandler );
			_Triggers.Removed += new TriggerRemovedDelegate( TriggersRemovedHandler );
			_HotSensor = new HotSensor();
			_DragTunnel = new TriggerDragTunnel();
			
			On();
		}
		
		/// <summary>
		/// The parent of the first trigger's control sets the rule; any trigger whose control has a
		/// different parent throws.
		/// </summary>
		private void TriggersAddedHandler( Trigger aTrigger )
		{
			if( Triggers.Count > 0 )
			{
				Control lParent = Triggers[ 0 ].Control.Parent;
				
				if( aTrigger.Control.Parent != lParent )
					throw new Exception( GetType().FullName + string.Format( ".Add(): {0}'s parent is not {1}", aTrigger.GetType().Name, lParent.GetType().Name ) );
			}
		
			_DragTunnel.Add( aTrigger.Control );
			_HotSensor.Add( aTrigger.Control );
			
			aTrigger.Popup.Cycle.AfterShow += new PopupAfterShowDelegate( TriggerPopupAfterShowHandler );
			aTrigger.Popup.Cycle.AfterHide += new PopupAfterHideDelegate( TriggerPopupAfterHideHandler );
		}
		private void TriggersRemovedHandler( Trigger aTrigger )
		{
			_DragTunnel.Remove( aTrigger.Control );
			_HotSensor.Remove( aTrigger.Control );

			aTrigger.Popup.Cycle.AfterShow -= new PopupAfterShowDelegate( TriggerPopupAfterShowHandler );
			aTrigger.Popup.Cycle.AfterHide -= new PopupAfterHideDelegate( TriggerPopupAfterHideHandler );
		}
		
		/// <summary>
		/// Only gaining hot matters. Losing hot, or the same trigger turning hot again, changes
		/// nothing.
		/// </summary>
		private void HotChangedHandler( Control aControl, bool aNewHot, bool aOldHot )
		{
			if( aControl.IsHot )
			{
				Trigger lTrigger = _Triggers[ aControl ];
				
				if( lTrigger != _HotTrigger )
				{
					_HotTrigger = lTrigger;
					
					if( _HotTrack )
					{
						_ShowingHotTrackPopup = true;
						// The flag is held during Show so that any AfterShow or AfterHide raised
						// inside it leaves HotTrack unchanged.
						try
						{
							_HotTrigger.Show();
						}
						finally
						{
							_ShowingHotTrackPopup = false;
						}
					}
				}
			}
		}

		private void TriggerPopupAfterShowHandler( Popup aPopup )
		{
			if( ! _ShowingHotTrackPopup )
				_HotTrack = true;
		}
		private void TriggerPopupAfterHideHandler( Popup aPopup )
		{
			if( ! _ShowingHotTrackPopup )
				_HotTrack = false;
		}
		
		protected HotSensor HotSensor
		{
			get{ return _HotSensor; }
		}
		
		protected TriggerCollection Triggers
		{
			get{ return _Triggers; }
		}
		
		public bool HotTrack
		{
			get{ return _HotTrack; }
			set{ _HotTrack = value; }
		}
		
		public void On()
		{
			_HotSensor.HotChanged += new ControlHotChangedDelegate( HotChangedHandler );
		}
		/// <summary>
		/// Clearing _HotTrigger means that after On, the first control to turn hot counts as a
		/// change.
		/// </summary>
		public void Off()
		{
			_HotSensor.HotChanged -= new ControlHotChangedDelegate( HotChangedHandler );
			_HotTrigger = null;
		}
	}

	public class MenuButtonTriggerRing : TriggerRing
	{
		/// <summary>
		/// Re-sorting after every Add keeps triggers ordered by left edge. Example: buttons at 120,
		/// 0 and 60 are stored as 0, 60, 120.
		/// </summary>
		public void Add( MenuButtonTrigger aTrigger )
		{
			Triggers.Add( aTrigger );
			Triggers.Sort( new MenuButtonTriggerSorter() );
		}
		public void Remove( MenuButtonTrigger aTrigger )
		{
			Triggers.Remove( aTrigger );
		}

		/// <summary>
		/// Returns null only when the ring is empty. Example: with 3 triggers and the current one
		/// at index 2, this returns index 0.
		/// </summary>
		public MenuButtonTrigger Next( MenuButtonTrigger aCurrentTrigger )
		{
			MenuButtonTrigger	lNextTrigger = null;
			
			if( Triggers.Count > 0 )
			{
				int	lIndex = Triggers.IndexOf( aCurrentTrigger );
				
				lIndex++;
				
				if( lIndex >= Triggers.Count )
					lIndex = 0;
					
				lNextTrigger = (MenuButtonTrigger) Triggers[ lIndex ];
			}
			
			return lNextTrigger;
		}
		
		public MenuButtonTrigger Previous( MenuButtonTrigger aCurrentTrigger )
		{
			MenuButtonTrigger	lPreviousTrigger = null;
			
			if( Triggers.Count > 0 )
			{
				int	lIndex = Triggers.IndexOf( aCurrentTrigger );
				
				lIndex--;
				
				if( lIndex < 0 )
					lIndex = Triggers.Count - 1;
					
				lPreviousTrigger = (MenuButtonTrigger) Triggers[ lIndex ];
			}
			
			return lPreviousTrigger;
		}
		
		public void Show( MenuButton aMenuButton )
		{
			MenuButtonTrigger lTrigger = (MenuButtonTrigger) Triggers[ aMenuButton ];
			lTrigger.Show();
		}
	}
	
	public class MenuButtonTriggerSorter : System.Collections.IComparer
	{
		/// <summary>
		/// Throws for anything that is not a MenuButtonTrigger. Otherwise it orders by the
		/// control's left edge, and equal edges compare as 0.
		/// </summary>
		int System.Collections.IComparer.Compare( object aObject1, object aObject2 )
		{
			if( ! ( aObject1 is MenuButtonTrigger ) )
				throw new Exception( GetType().FullName + string.Format( ".Compare(): {0} is not {1}", aObject1.GetType().Name, typeof( MenuButtonTrigger ).Name ) );
			if( ! ( aObject2 is MenuButtonTrigger ) )
				throw new Exception( GetType().FullName + string.Format( ".Compare(): {0} is not {1}", aObject2.GetType().Name, typeof( MenuButtonTrigger ).Name ) );

			MenuButtonTrigger lTrigger1 = (MenuButtonTrigger) aObject1;
			MenuButtonTrigger lTrigger2 = (MenuButtonTrigger) aObject2;
			
			return lTrigger1.Control.Bounds.Left.CompareTo( lTrigger2.Control.Bounds.Left );
		}
	}
}
