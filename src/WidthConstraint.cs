/*
 * Clamps a proposed width before a Bounds object applies it. The constraint installs itself as
 * that Bounds' width-change hook, either in a constructor that takes a Bounds or through the
 * Bounds setter.
 */
namespace quavono
{
	/// <summary>
    /// WidthConstraint constrains the width to values within a low and 
    /// high range.
	/// </summary>
	public class WidthConstraint: IBeforeWidthChanged
	{
		private Bounds _Bounds;
		private int _Low;
		private int _High;

		public WidthConstraint()
		{
		}

		public WidthConstraint(int aLow, int aHigh, Bounds aBounds)
		{
			_Bounds = aBounds;
			_Low = aLow;
			_High = aHigh;
			_Bounds.IBeforeWidthChanged = this;
		}

		public WidthConstraint(int aLow, Bounds aBounds)
		{
			_Bounds = aBounds;
			_Low = aLow;
			// With High at int.MaxValue, only the lower limit can ever take effect.
			_High = int.MaxValue;
			_Bounds.IBeforeWidthChanged = this;
		}

		public Bounds Bounds
		{
			get {return _Bounds;}
			set
			{
				if (_Bounds != null) {_Bounds.IBeforeWidthChanged = null;}
				_Bounds = value;
				if (_Bounds != null) {_Bounds.IBeforeWidthChanged = this;}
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
		
		void IBeforeWidthChanged.BeforeChange(ref int aWidth)
		{
			// For example, with Low 10 and High 200, a width of 0 becomes 10, 250 becomes 200, and
			// 80 is kept.
			if (aWidth < _Low) {aWidth = _Low;}
			if (aWidth > _High) {aWidth = _High;}
		}
	}
}
