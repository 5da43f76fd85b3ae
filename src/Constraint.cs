namespace quavono
{
	/// <summary>
	/// Use a constraint to length (x) with a value (a), within certain constraints, e.g 0 < x < 100
	/// The point of constraining is that it is meta to constrained values (e.g Bounds part values).
	/// </summary>
	public class Constraint
	{
		private int _High;
		private int _HighAbsorption;
		private int _LowAbsorption;
		private int _Low;
		private bool _EnforceHigh;
		private bool _EnforceLow;

		/// <summary>
		/// The default enforces only the low limit, which starts at 0.
		/// </summary>
		public Constraint()
		{
			_EnforceLow = true;
		}

		/// <summary>
		/// Constructor for Bounds where Low = 0
		/// </summary>
		public Constraint(int aHigh)
		{
			_High = aHigh;
			_EnforceLow = true;
			_EnforceHigh = true;
		}

		/// <summary>
		/// Constructor for Bounds where all the values are provided
		/// </summary>
		public Constraint(int aLow, int aHigh)
		{
			_Low = aLow;
			_High = aHigh;
			_EnforceLow = true;
			_EnforceHigh = true;
		}

		/// <summary>
		/// Constrain() returns the initial delta value (aDelta) if the length (aValue + aDelta) is outside 
		/// what is permitted, it modifies the aDelta to the difference between the length and a constrained value.
		/// </summary>
		public int ConstrainLow(int aConstraint, int aValue, int aDelta)
		{
			int delta = aDelta;
			int value = aValue + delta;
			// Example: limit 0, value 10, delta -15 returns -10, so the value stops at 0.
			if (value < aConstraint) {delta = aConstraint - aValue;}
			return delta;
		}

		/// <summary>
		/// Constrain() returns the initial delta value (aDelta) if the length (aValue + aDelta) is outside 
		/// what is permitted, it modifies the aDelta to the difference between the length and a constrained value.
		/// </summary>
		public int ConstrainHigh(int aConstraint, int aValue, int aDelta)
		{
			int delta = aDelta;
			int value = aValue + delta;
			// Example: limit 100, value 90, delta 20 returns 10, so the value stops at 100.
			if (value > aConstraint) {return aConstraint - aValue;}
			return delta;
		}

		/// <summary>
		/// Constrain() returns aNewValue if the value is outside what is permitted, 
		/// it modifies the aNewValue to the difference between between, either fits within, 
		/// or does not fit within the constraints, upon successive calls it eventually 
		/// brings the constraints into play and the value is now small enough.
		/// </summary>
		public int Constrain(int aNewValue, int aOldValue)
		{
			// The overshoot clamped off on the last call is added back. Example: High 100 with
			// inputs 120, then 90: the first returns 100 and stores 20; the second sees 110 and
			// returns 100 again. Movement must undo the overshoot before the value leaves the
			// limit.
			aNewValue += _HighAbsorption + _LowAbsorption;
			if (_EnforceHigh)
			{
				if (aNewValue > _High)
				{
					_HighAbsorption = aNewValue - _High;
					aNewValue = _High;
				}
				else
				{
					_HighAbsorption = 0;
				}
			}
			if (_EnforceLow)
			{
				if (aNewValue < _Low)
				{
					// The low overshoot is negative. Example: Low 0 with input -5 stores -5.
					_LowAbsorption = aNewValue - _Low;
					aNewValue = _Low;
				}
				else
				{
					_LowAbsorption = 0;
				}
			}
			return aNewValue;
		}

		public bool EnforceLow
		{
			get {return _EnforceLow;}
			set {_EnforceLow = value;}
		}

		public bool EnforceHigh
		{
			get {return _EnforceHigh;}
			set {_EnforceHigh = value;}
		}
		
		public int Low
		{
			get {return _Low;}
			set {_Low = value;}
		}
		
		public int High
		{
			get {return _High;}
			set {_High = value;}
		}
	}
}
