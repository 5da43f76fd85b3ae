/*
 * Clamps a proposed height before a Bounds object applies it. The constraint installs itself as
 * that Bounds' height-change hook, either in a constructor that takes a Bounds or through the
 * Bounds setter. The two-argument constructor sets High to int.MaxValue, which leaves only a lower
 * limit.
 */
namespace quavono
{
	/// <summary>
    /// HeightConstraint constrains the height to values within a low and 
    /// high range.
	/// </summary>
	public class HeightConstraint: IBeforeHeightChanged
	{
		private Bounds _Bounds;
		private int _Low;
		private int _High;

		/// <summary>
		/// This constructor attaches nothing; the constraint has no effect until the Bounds setter
		/// is used, and then Low and High are both 0.
		/// </summary>
		public HeightConstraint()
		{
		}

		public HeightConstraint(int aLow, int aHigh, Bounds aBounds)
		{
			_Bounds = aBounds;
			_Low = aLow;
			_High = aHigh;
			_Bounds.IBeforeHeightChanged = this;
		}

		public HeightConstraint(int aLow, Bounds aBounds)
		{
			_Bounds = aBounds;
			_Low = aLow;
			_High = int.MaxValue;
			_Bounds.IBeforeHeightChanged = this;
		}

		public Bounds Bounds
		{
			get {return _Bounds;}
			set
			{
				if (_Bounds != null) {_Bounds.IBeforeHeightChanged = null;}
				_Bounds = value;
				if (_Bounds != null) {_Bounds.IBeforeHeightChanged = this;}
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
		
		void IBeforeHeightChanged.BeforeChange(ref int aHeight)
		{
			// Low is tested first, so if Low exceeds High the result is High. For example, Low 20
			// and High 10 turn 5 into 10.
			if (aHeight < _Low) {aHeight = _Low;}
			if (aHeight > _High) {aHeight = _High;}
		}
	}
}
