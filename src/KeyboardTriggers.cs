/*
 * Turns keyboard presses into events: accelerator keys raise Accelerate, and a lone Alt press
 * raises Activated. AcceleratorTriggerPool mirrors an AcceleratorPool. While switched on with a
 * Keyboard, it keeps one AcceleratorTrigger per accelerator, each hooked to the Key whose value
 * matches, and forwards their Accelerate events as its own. A trigger stays subscribed to its
 * key's KeyDown until Off is called on it.
 */
using System;
using System.Collections;

namespace quavono
{
	public class AcceleratorTrigger
	{
		#region Private Fields
		Accelerator _Accelerator;
		Keyboard _Keyboard;
		Key _Key;
		AccelerateDelegate _AccelerateDelegate;
		#endregion

		#region Constructor
		/// <summary>
		/// If the keyboard has no key for the accelerator's KeyValue, nothing is subscribed and the
		/// trigger never fires.
		/// </summary>
		public AcceleratorTrigger(Accelerator aAccelerator, Keyboard aKeyboard)
		{
			_Accelerator = aAccelerator;
			_Keyboard = aKeyboard;
			_Key = _Keyboard.Keys[_Accelerator.KeyValue];
			if (_Key != null)
			{
				_Key.KeyDown += new KeyDownDelegate(KeyDownHandler);
			}
		}
		#endregion

		#region Keyboard
		void KeyDownHandler(Key aKey)
		{
			TriggerAccelerate();
		}
		#endregion

		#region Type
		public void Off()
		{
			if (_Key != null)
			{
				_Key.KeyDown -= new KeyDownDelegate(KeyDownHandler);
			}
		}
		#endregion

		#region Properties
		public Accelerator Accelerator
		{
			get {return _Accelerator;}
		}
		#endregion

		#region Events
		#region Accelerate
		/// <summary>
		/// Handlers live in one delegate field updated through Delegator; TriggerAccelerate calls
		/// it only when it is set.
		/// </summary>
		public event AccelerateDelegate Accelerate
		{
			add {_AccelerateDelegate = (AccelerateDelegate)Delegator.Add(_AccelerateDelegate, value);}
			remove {_AccelerateDelegate = (AccelerateDelegate)Delegator.Remove(_AccelerateDelegate, value);}
		}

		void TriggerAccelerate()
		{
			if (_AccelerateDelegate != null)
			{
				_AccelerateDelegate(_Accelerator);
			}
		}
		#endregion
		#endregion
	}

	/// <summary>
	/// No null check is made; duplicates are found with Contains, so the same trigger object cannot
	/// be held twice.
	/// </summary>
	public class AcceleratorTriggerCollection : CollectionBase
	{
		#region Methods
		// Public
		public void Add(AcceleratorTrigger aAcceleratorTrigger)
		{
			if (InnerList.Contains(aAcceleratorTrigger))
			{
				throw new Exception(GetType().FullName + 
					string.Format(".Add(): {0} already in collection.", 
					aAcceleratorTrigger.GetType().Name));
			}

			InnerList.Add(aAcceleratorTrigger);
		}
		
		public void Remove(AcceleratorTrigger aAcceleratorTrigger)
		{
			if (!InnerList.Contains(aAcceleratorTrigger))
			{
				throw new Exception(GetType().FullName + 
					string.Format(".Remove(): {0} not in collection.", 
					aAcceleratorTrigger.GetType().Name));
			}

			InnerList.Remove(aAcceleratorTrigger);
		}

		/// <summary>
		/// Returns null when IndexOf finds no match.
		/// </summary>
		public AcceleratorTrigger Find(Accelerator aAccelerator)
		{
			int lIndex = IndexOf(aAccelerator);
			if (lIndex != -1)
			{
				return this[lIndex];
			}
			return null;
		}

		/// <summary>
		/// Matches on KeyValue rather than on the Accelerator object, so the first trigger whose
		/// accelerator shares the key wins, and -1 means none does. Example: with triggers for keys
		/// X and Y in that order, an accelerator on key Y gives 1.
		/// </summary>
		public int IndexOf(Accelerator aAccelerator)
		{
			int lResult = -1;
			int lIndex = 0;
			while (lResult == -1 && lIndex < Count)
			{
				AcceleratorTrigger lAcceleratorTrigger = this[lIndex];
				if (lAcceleratorTrigger.Accelerator.KeyValue == aAccelerator.KeyValue)
				{
					lResult = lIndex;
				}
				else
				{
					lIndex++;
				}
			}
			return lResult;
		}
		#endregion

		#region Indexers
		public AcceleratorTrigger this[int aIndex]
		{
			get {return (AcceleratorTrigger)InnerList[aIndex];}
		}
		public AcceleratorTrigger this[Accelerator aAccelerator]
		{
			get {return Find(aAccelerator);}
		}
		#endregion
	}

	public class AcceleratorTriggerPool
	{
		#region Construction
		public AcceleratorTriggerPool(AcceleratorPool aAcceleratorPool)
		{
			_AcceleratorPool = aAcceleratorPool;
			// These subscriptions last as long as the pool; the handlers ignore changes while the
			// pool is off.
			_AcceleratorPool.Added += new AcceleratorAddedDelegate(AcceleratorAddedHandler);
			_AcceleratorPool.Removed += new AcceleratorRemovedDelegate(AcceleratorRemovedHandler);
			_Triggers = new AcceleratorTriggerCollection();
		}
		#endregion

		#region AcceleratorPool
		void AcceleratorAddedHandler(Accelerator aAccelerator)
		{
			if (_On)
			{
				CreateTrigger(aAccelerator);
			}
		}

		void AcceleratorRemovedHandler(Accelerator aAccelerator)
		{
			if (_On)
			{
				// Looks the trigger up by the accelerator's KeyValue, then unhooks it from both
				// this pool and its key before dropping it.
				AcceleratorTrigger lAcceleratorTrigger = _Triggers[aAccelerator];
				lAcceleratorTrigger.Accelerate -= new AccelerateDelegate(AcceleratorTriggerAccelerateHandler);
				lAcceleratorTrigger.Off();
				_Triggers.Remove(lAcceleratorTrigger);
			}
		}
		#endregion

		#region AcceleratorTrigger
		void AcceleratorTriggerAccelerateHandler(Accelerator aAccelerator)
		{
			TriggerAccelerate(aAccelerator);
		}
		#endregion

		#region Methods (private)
		private void CreateTrigger(Accelerator aAccelerator)
		{
			AcceleratorTrigger lAcceleratorTrigger = new AcceleratorTrigger(aAccelerator, _Keyboard);
			lAcceleratorTrigger.Accelerate += new AccelerateDelegate(AcceleratorTriggerAccelerateHandler);
			_Triggers.Add(lAcceleratorTrigger);
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Creates a trigger for every accelerator already in the pool; later additions are handled
		/// by AcceleratorAddedHandler while _On is set.
		/// </summary>
		public void On(Keyboard aKeyboard)
		{
			_On = true;
			_Keyboard = aKeyboard;
			foreach (Accelerator lAccelerator in _AcceleratorPool.Accelerators)
			{
				CreateTrigger(lAccelerator);
			}
		}

		public void Off()
		{
			// Each trigger is detached from this pool and from its key before the list is cleared,
			// so no key press reaches a dropped trigger.
			foreach (AcceleratorTrigger lAcceleratorTrigger in _Triggers)
			{
				lAcceleratorTrigger.Accelerate -= new AccelerateDelegate(AcceleratorTriggerAccelerateHandler);
				lAcceleratorTrigger.Off();
			}
			_Triggers.Clear();
			_Keyboard = null;
			_On = false;
		}
		#endregion

		#region Private Fields
		AcceleratorPool _AcceleratorPool;
		AcceleratorTriggerCollection _Triggers;
		AccelerateDelegate _AccelerateDelegate;
		bool _On;
		Keyboard _Keyboard;
		#endregion

		#region Events
		#region Accelerate
		public event AccelerateDelegate Accelerate
		{
			add {_AccelerateDelegate = (AccelerateDelegate)Delegator.Add(_AccelerateDelegate, value);}
			remove {_AccelerateDelegate = (AccelerateDelegate)Delegator.Remove(_AccelerateDelegate, value);}
		}

		void TriggerAccelerate(Accelerator aAccelerator)
		{
			if (_AccelerateDelegate != null)
			{
				_AccelerateDelegate(aAccelerator);
			}
		}
		#endregion
		#endregion
	}

	public class MenuAltKeyTrigger
	{
		#region Private Fields
		Keyboard _Keyboard;
		MenuAltKeyTriggerActivatedDelegate _ActivatedDelegate;
		/// <summary>
		/// True when the current Alt press has been combined with another key; read when Alt is
		/// released.
		/// </summary>
		bool _Combined;
		#endregion

		#region Construction
		/// <summary>
		/// Subscribes at once; Off must be called to release the keyboard's handlers.
		/// </summary>
		public MenuAltKeyTrigger(Keyboard aKeyboard)
		{
			_Keyboard = aKeyboard;
			_Keyboard.Alt.KeyUp += new KeyUpDelegate(AltKeyUpHandler);
			_Keyboard.KeyDown += new KeyDownDelegate(KeyDownHandler);
		}
		#endregion

		#region Keyboard
		/// <summary>
		/// An Alt press is part of a combination when another key is held as Alt goes down or goes
		/// down while Alt is held.
		/// </summary>
		void KeyDownHandler(Key aKey)
		{
			if (aKey == _Keyboard.Alt)
			{
				// A fresh Alt press resets the flag, so an earlier combination does not block a
				// later plain press.
				_Combined = _Keyboard.KeysDown.Count > 1;
			}
			else if (_Keyboard.Alt.IsDown)
			{
				_Combined = true;
			}
		}

		/// <summary>
		/// Fires only when Alt is released with no other key down and no other key pressed with it.
		/// An Alt press that was part of a combination therefore does not activate the menu.
		/// </summary>
		void AltKeyUpHandler(Key aKey)
		{
			if (_Keyboard.KeysDown.Count == 0 && !_Combined)
			{
				TriggerActivated();
			}
		}
		#endregion

		#region Methods
		public void Off()
		{
			_Keyboard.Alt.KeyUp -= new KeyUpDelegate(AltKeyUpHandler);
			_Keyboard.KeyDown -= new KeyDownDelegate(KeyDownHandler);
		}
		#endregion

		#region Events
		#region Activated
		public event MenuAltKeyTriggerActivatedDelegate Activated
		{
			add {_ActivatedDelegate = (MenuAltKeyTriggerActivatedDelegate)Delegator.Add(_ActivatedDelegate, value);}
			remove {_ActivatedDelegate = (MenuAltKeyTriggerActivatedDelegate)Delegator.Remove(_ActivatedDelegate, value);}
		}

		/// <summary>
		/// Public, so callers can also raise Activated directly without a key press.
		/// </summary>
		public void TriggerActivated()
		{
			if (_ActivatedDelegate != null)
			{
				_ActivatedDelegate();
			}
		}
		#endregion
		#endregion
	}
}
