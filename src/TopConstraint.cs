/*
 * Clamps a proposed top position before a Bounds object applies it. The constraint installs itself
 * as that Bounds' top-change hook, either in the three-argument constructor or through the Bounds
 * setter.
 */
namespace quavono
{
	/// <summary>
    /// TopConstraint constrains the top to values within a low and 
    /// high range.
	/// </summary>
	public class TopConstraint: IBeforeTopChanged
	{
		private Bounds _Bounds;
		private int _Low;
		private int _High;

		/// <summary>
		/// This constructor attaches nothing; the constraint has no effect until the Bounds setter
		/// is used, and then Low and High are both 0.
		/// </summary>
		public TopConstraint()
		{
		}

		public TopConstraint(int aLow, int aHigh, Bounds aBounds)
		{
			_Bounds = aBounds;
			_Low = aLow;
			_High = aHigh;
			_Bounds.IBeforeTopChanged = this;
		}

		public Bounds Bounds
		{
			get {return _Bounds;}
			set
			{
				if (_Bounds != null) {_Bounds.IBeforeTopChanged = null;}
				_Bounds = value;
				if (_Bounds != null) {_Bounds.IBeforeTopChanged = this;}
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
		
		void IBeforeTopChanged.BeforeChange(ref int aTop)
		{
			if (aTop < _Low) {aTop = _Low;}
			if (aTop > _High) {aTop = _High;}
		}
	}
}
