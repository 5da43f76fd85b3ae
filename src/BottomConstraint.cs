/*
 * Clamps a proposed bottom value before a Bounds object applies it. The constraint installs itself
 * as that Bounds' bottom-change hook, either in the three-argument constructor or through the
 * Bounds setter.
 */
namespace quavono
{
	/// <summary>
    /// BottomConstraint constrains the bottom to values within a low and 
    /// high range.
	/// </summary>
	public class BottomConstraint: IBeforeBottomChanged
	{
		private Bounds _Bounds;
		private int _Low;
		private int _High;

		public BottomConstraint()
		{
		}

		public BottomConstraint(int aLow, int aHigh, Bounds aBounds)
		{
			_Bounds = aBounds;
			_Low = aLow;
			_High = aHigh;
			_Bounds.IBeforeBottomChanged = this;
		}

		public Bounds Bounds
		{
			get {return _Bounds;}
			set
			{
				// Moving to a new Bounds first clears the hook on the old one, so that Bounds
				// stops clamping.
				if (_Bounds != null) {_Bounds.IBeforeBottomChanged = null;}
				_Bounds = value;
				if (_Bounds != null) {_Bounds.IBeforeBottomChanged = this;}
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
		
		void IBeforeBottomChanged.BeforeChange(ref int aBottom)
		{
			// Low is tested before High, so if Low exceeds High the result is High. For example,
			// with Low 10 and High 5, a value of 3 becomes 10 and then 5.
			if (aBottom < _Low) {aBottom = _Low;}
			if (aBottom > _High) {aBottom = _High;}
		}
	}
}
