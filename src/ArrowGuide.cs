/*
 * Computes where an arrow should point, relative to a parent divider. The target is the centre of
 * a guiding divider while that divider is in its default state, and otherwise the centre of the
 * parent divider. Each axis getter records in _Basis which of the two it used. When the basis has
 * changed since the previous read and the new coordinate differs from the cached one by exactly
 * one pixel, the getter keeps the cached value, which absorbs off-by-one shifts from integer
 * halving. Until SetGuidingDivider is called, the getters use the parent's bounds.
 */
namespace quavono
{
	public class ArrowGuide
	{
		private Control _ParentDivider;
		private Bounds _GuidingDividerBounds;
		private Bounds _ParentDividerBounds;
		private IDividerState _IGuidingDividerState;
		private int _CachedArrowX;
		private int _CachedArrowY;
		/// <summary>
		/// Which centre the previous read used; the getters compare it with the new basis to decide
		/// whether to smooth.
		/// </summary>
		private ArrowGuideCalculation _Basis;
		
		public ArrowGuide(Control aParentDivider)
		{
			_ParentDivider = aParentDivider;
			_ParentDividerBounds = ((IBounds) _ParentDivider).Bounds;
		}
		
		public int ArrowY
		{
			get
			{
				ArrowGuideCalculation lArrowGuideCalculation = _Basis;
				int lY;

				if (_GuidingDividerBounds != null && _IGuidingDividerState.DividerState == DividerState.Default)
				{
					_Basis = ArrowGuideCalculation.GuidingDividerBased;
					// Guiding centre in parent coordinates: Top 40, Height 21 and parent Top 10
					// give 40 + 10 - 10 = 40.
					lY = _GuidingDividerBounds.Top + _GuidingDividerBounds.Height / 2 - _ParentDividerBounds.Top;
				}
				else
				{
					_Basis = ArrowGuideCalculation.ParentDividerBased;
					lY = _ParentDividerBounds.Height / 2;
				}
				
				// A one-pixel difference is absorbed only on a basis switch: cached 50 and new 51
				// returns 50 and keeps the cache, while a jump to 55 replaces it.
				if (lArrowGuideCalculation != _Basis)
				{
					if (lY == _CachedArrowY - 1 || lY == _CachedArrowY + 1)
					{
						lY = _CachedArrowY;
					}
					else
					{
						_CachedArrowY = lY;
					}
				}
				else
				{
					_CachedArrowY = lY;
				}
				
				return lY;
			}
		}
		
		public int ArrowX
		{
			get
			{
				ArrowGuideCalculation lArrowGuideCalculation = _Basis;
				int lX;

				if (_GuidingDividerBounds != null && _IGuidingDividerState.DividerState == DividerState.Default)
				{
					_Basis = ArrowGuideCalculation.GuidingDividerBased;
					lX = _GuidingDividerBounds.Left + _GuidingDividerBounds.Width / 2 - _ParentDividerBounds.Left;
				}
				else
				{
					_Basis = ArrowGuideCalculation.ParentDividerBased;
					lX = _ParentDividerBounds.Width / 2;
				}
				
				if (lArrowGuideCalculation != _Basis)
				{
					if (lX == _CachedArrowX - 1 || lX == _CachedArrowX + 1)
					{
						lX = _CachedArrowX;
					}
					else
					{
						_CachedArrowX = lX;
					}

					_Basis = lArrowGuideCalculation;
				}
				else
				{
					_CachedArrowX = lX;
				}
				
				return lX;
			}
		}
		
		/// <summary>
		/// The control must implement IBounds, IDividerState and IGuidedDivider, or a cast throws
		/// InvalidCastException; the parent divider is registered as the one it guides.
		/// </summary>
		public void SetGuidingDivider(Control aGuidingDivider)
		{
			_GuidingDividerBounds = ((IBounds) aGuidingDivider).Bounds;
			_IGuidingDividerState = (IDividerState) aGuidingDivider;
			((IGuidedDivider) aGuidingDivider).GuidedDivider = _ParentDivider;
		}
	}
}
