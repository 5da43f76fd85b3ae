/*
 * Clamps a proposed right edge before a Bounds object applies it. The constraint installs itself
 * as that Bounds' right-change hook, either in the three-argument constructor or through the
 * Bounds setter.
 */
namespace quavono
{
	/// <summary>
    /// RightConstraint constrains the Right to values within a low and 
    /// high range.
	/// </summary>
	public class RightConstraint: IBeforeRightChanged
	{
		private Bounds _Bounds;
		private int _Low;
		private int _High;

		public RightConstraint()
		{
		}

		public RightConstraint(int aLow, int aHigh, Bounds aBounds)
		{
			_Bounds = aBounds;
			_Low = aLow;
			_High = aHigh;
			_Bounds.IBeforeRightChanged = this;
		}

		public Bounds Bounds
		{
			get {return _Bounds;}
			set
			{
				// The old Bounds loses its hook before the new one gets it, so the constraint is
				// never attached to two Bounds at once.
				if (_Bounds != null) {_Bounds.IBeforeRightChanged = null;}
				_Bounds = value;
				if (_Bounds != null) {_Bounds.IBeforeRightChanged = this;}
			}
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
		
		void IBeforeRightChanged.BeforeChange(ref int aRight)
		{
			// Low is tested before High, so if Low exceeds High the result is always High.
			if (aRight < _Low) {aRight = _Low;}
			if (aRight > _High) {aRight = _High;}
		}
	}
}
