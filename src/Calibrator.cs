/*
 * Maps a scroll bar's pixel track onto a larger virtual length and keeps the two positions in
 * step. Calibrate either zeroes the lengths, ratios, positions and change steps when the virtual
 * length fits in the bar, or hands off to a subclass's InternalCalibrate, which fills the runner
 * lengths and ratios through the public setters. After that, setting ScrollPosition or
 * VirtualScrollPosition runs a subclass hook, clamps, converts to the other space and recomputes
 * the thumb's pixel offset. The two positions and ThumbPosition therefore always change together.
 */
using System;

namespace quavono
{
	public abstract class Calibrator
	{
		private ScrollingModel _ScrollingModel;
		private int _SmallChange;
		private int _LargeChange;

		/// <summary>
		/// Pixel offset of the thumb within the runner, kept in 0..VisibleRunnerLength;
		/// _VirtualScrollPosition is the matching offset in content units, kept in
		/// 0..VirtualVisibleRunnerLength.
		/// </summary>
		private int _ScrollPosition;
		private int _VirtualScrollPosition;

		private int _ThumbLength;
		private int _ThumbPosition;
		private bool _ThumbVisible;

		private int _AvailableScrollLength;
		private int _VisibleRunnerLength;		
		private int _VirtualVisibleRunnerLength;

		/// <summary>
		/// Factors used by the two Convert methods; after Reset both are 0 and both runner lengths
		/// are 0, so any requested position ends up at 0.
		/// </summary>
		private float _VirtualToScrollRatio;
		private float _ScrollToVirtualRatio;

		public Calibrator(ScrollingModel aScrollingModel)
		{
			_ScrollingModel = aScrollingModel;
		}

		protected abstract void InternalCalibrate();

		public abstract void Jump(int aDelta);

		/// <summary>
		/// Used for the no-scroll case; puts every length, ratio, position, change step and thumb
		/// measure back to 0.
		/// </summary>
		private void Reset()
		{
			_AvailableScrollLength = 0;
			_VisibleRunnerLength = 0;
			_VirtualVisibleRunnerLength = 0;

			_VirtualToScrollRatio = 0.0f;
			_ScrollToVirtualRatio = 0.0f;

			_ScrollPosition = 0;
			_VirtualScrollPosition = 0;

			_SmallChange = 0;
			_LargeChange = 0;

			_ThumbLength = 0;
			_ThumbPosition = 0;
		}

		public ScrollingModel ScrollingModel
		{
			get
			{
				return _ScrollingModel;
			}
		}

		public int ScrollBarLength
		{
			get
			{
				return _ScrollingModel.ScrollBarLength;
			}
		}

		public ScrollBarStyle Style
		{
			get
			{
				return _ScrollingModel.Style;
			}
		}
		
		public int VirtualLength
		{
			get
			{
				return _ScrollingModel.VirtualLength;
			}
		}		

		public int SmallChange
		{
			get
			{
				return _SmallChange;
			}
			set
			{
				_SmallChange = value;
			}
		}

		public int LargeChange
		{
			get
			{
				return _LargeChange;
			}
			set
			{
				_LargeChange = value;
			}
		}

		public int ScrollPosition
		{
			get
			{
				return _ScrollPosition;
			}
			set
			{
				SetScrollPosition(value);
			}
		}

		public int VirtualScrollPosition
		{
			get
			{
				return _VirtualScrollPosition;
			}
			set
			{
				SetVirtualScrollPosition(value);
			}
		}

		public int ThumbLength
		{
			get
			{
				return _ThumbLength;
			}
			set
			{
				_ThumbLength = value;
			}
		}

		public int ThumbPosition
		{
			get
			{
				return _ThumbPosition;
			}
			set
			{
				_ThumbPosition = value;
			}
		}

		public bool ThumbVisible
		{
			get
			{
				return _ThumbVisible;
			}
			set
			{
				_ThumbVisible = value;
			}
		}

		public int AvailableScrollLength
		{
			get
			{
				return _AvailableScrollLength;
			}
			set
			{
				_AvailableScrollLength = value;
			}
		}

		public int VisibleRunnerLength
		{
			get
			{
				return _VisibleRunnerLength;
			}
			set
			{
				_VisibleRunnerLength = value;
			}
		}

		public int VirtualVisibleRunnerLength
		{
			get
			{
				return _VirtualVisibleRunnerLength;
			}
			set
			{
				_VirtualVisibleRunnerLength = value;
			}
		}

		public float VirtualToScrollRatio
		{
			get
			{
				return _VirtualToScrollRatio;
			}
			set
			{
				_VirtualToScrollRatio = value;
			}
		}

		public float ScrollToVirtualRatio
		{
			get
			{
				return _ScrollToVirtualRatio;
			}
			set
			{
				_ScrollToVirtualRatio = value;
			}
		}

		// Calibrate-related functionality
		
		protected virtual void BeforeChangeScrollPosition(int aOldScrollPosition, ref int aNewScrollPosition)
		{
			// Does nothing in base class.
		}

		/// <summary>
		/// Like the pixel hook above, a subclass may rewrite the request through the ref parameter;
		/// the result is still clamped afterwards, so a hook cannot push a position outside the
		/// runner.
		/// </summary>
		protected virtual void BeforeChangeVirtualScrollPosition(int aOldVirtualScrollPosition, ref int aNewVirtualScrollPosition)
		{
			// Does nothing in base class.
		}

		/// <summary>
		/// Clamps into 0..VisibleRunnerLength, so a request of -5 becomes 0.
		/// </summary>
		protected void ConstrainScrollPosition()
		{
			if (_ScrollPosition < 0) _ScrollPosition = 0;
			if (_ScrollPosition > _VisibleRunnerLength ) _ScrollPosition = _VisibleRunnerLength;
		}

		protected void ConstrainVirtualScrollPosition()
		{
			if (_VirtualScrollPosition < 0) _VirtualScrollPosition = 0;
			if (_VirtualScrollPosition > _VirtualVisibleRunnerLength ) _VirtualScrollPosition = _VirtualVisibleRunnerLength;
		}

		protected void SetScrollPosition(int aScrollPosition)
		{
			// The old position is passed with the request so a subclass can judge the direction or
			// size of the move.
			BeforeChangeScrollPosition(_ScrollPosition, ref aScrollPosition);
			
			_ScrollPosition = aScrollPosition;

			// Must Constrain before getting VirtualScrollPosition in order to correctly handle ScrollToLeft/ScrollToRight calls.
			ConstrainScrollPosition();

			// Convert ScrollPosition to VirtualScrollPosition
			if (_ScrollPosition == _VisibleRunnerLength)
			{
				// Landing exactly on the runner's end maps to the exact virtual end rather than
				// through the ratio, so rounding cannot leave the last content unreachable.
				_VirtualScrollPosition = _VirtualVisibleRunnerLength;
			}
			else
			{
				_VirtualScrollPosition = ConvertScrollPositionToVirtualPosition(_ScrollPosition);			
			}

			// Re-Constrain after getting VirtualScrollPosition in order to follow potential round-off error in conversion.
			ConstrainVirtualScrollPosition();

			// Counts from the bar's start, past one arrow button and one stop: arrow 17, stop 1
			// and position 40 put the thumb at 58.
			_ThumbPosition = Style.ArrowButtonLength + Style.StopThickness + _ScrollPosition;
		}

		protected void SetVirtualScrollPosition(int aVirtualScrollPosition)
		{
			BeforeChangeVirtualScrollPosition(_VirtualScrollPosition, ref aVirtualScrollPosition);
			
			_VirtualScrollPosition = aVirtualScrollPosition;

			// Must Constrain before getting ScrollPosition in order to correctly handle ScrollToLeft/ScrollToRight calls.
			ConstrainVirtualScrollPosition();

			// Convert VirtualScrollPosition to ScrollPosition
			if (_VirtualScrollPosition == _VirtualVisibleRunnerLength)
			{
				// Mirror of the pixel path: the virtual end snaps to the pixel end and other
				// values go through the ratio.
				_ScrollPosition = _VisibleRunnerLength;
			}
			else
			{
				_ScrollPosition = ConvertVirtualPositionToScrollPosition(_VirtualScrollPosition);
			}

			// Re-Constrain after getting ScrollPosition in order to follow potential round-off error in conversion.
			ConstrainScrollPosition();

			_ThumbPosition = Style.ArrowButtonLength + Style.StopThickness + _ScrollPosition;
		}
		
		protected virtual int ConvertScrollPositionToVirtualPosition(int aScrollPosition)
		{
			// Rounds up: with a ratio of 2.5, pixel 3 gives ceil(7.5) = 8.
			return (int)Math.Ceiling(aScrollPosition * _ScrollToVirtualRatio);
		}
		
		protected virtual int ConvertVirtualPositionToScrollPosition(int aVirtualScrollPosition)
		{
			// Rounds down, the opposite way: with a ratio of 0.4, virtual 8 gives floor(3.2) = 3,
			// so the example in the other conversion returns to pixel 3.
			return (int)Math.Floor(aVirtualScrollPosition * _VirtualToScrollRatio);
		}

		public void Calibrate()
		{
			// An equal length counts as fitting, so a 300 pixel bar over 300 virtual units resets
			// instead of calibrating.
			if (_ScrollingModel.VirtualLength <= _ScrollingModel.ScrollBarLength)
			{
				Reset();
				return;
			}

			InternalCalibrate();
		}
	}
}
