/*
 * Clamps a proposed left position before a Bounds object applies it. The constraint installs
 * itself as that Bounds' left-change hook, either in the three-argument constructor or through the
 * Bounds setter.
 */
namespace quavono
{
	public class LeftConstraint: IBeforeLeftChanged
	{
		private Bounds _Bounds;
		private int _Low;
		private int _High;

		public LeftConstraint()
		{
		}

		public LeftConstraint(int aLow, int aHigh, Bounds aBounds)
		{
			_Bounds = aBounds;
			_Low = aLow;
			_High = aHigh;
			_Bounds.IBeforeLeftChanged = this;
		}

		public Bounds Bounds
		{
			get {return _Bounds;}
			set
			{
				if (_Bounds != null) {_Bounds.IBeforeLeftChanged = null;}
				_Bounds = value;
				if (_Bounds != null) {_Bounds.IBeforeLeftChanged = this;}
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
		
		void IBeforeLeftChanged.BeforeChange(ref int aLeft)
		{
			// For example, with Low 0 and High 100, -5 becomes 0, 120 becomes 100, and 40 is kept.
			if (aLeft < _Low) {aLeft = _Low;}
			if (aLeft > _High) {aLeft = _High;}
		}
	}
}
