/*
 * Holds one scroll bar's position in two scales, bar units (ScrollPosition) and content units
 * (VirtualScrollPosition), and hands all conversion and stepping to a Calibrator. Calibrate stores
 * the bar and virtual lengths, gets a fresh calibrator from CalibratorSelector and carries the old
 * position over to it; before the first Calibrate, the position setters only store values. A drag
 * runs Start, then Scroll with deltas measured from the start point, then End or Cancel. The
 * Scroll* step methods instead jump by the calibrator's small or large change. After each
 * calibrator call, both cached positions are read back from it.
 */
using System;
namespace quavono
{
	public abstract class ScrollingModel {

		/// <summary>
		/// SmallChangeCount and LargeChangeCount are the divisors SmoothCalibrator uses. For
		/// example, a runner of 200 gives small steps of 20 and large steps of 50.
		/// </summary>
		public const int SmallChangeCount		= 10;
		public const int LargeChangeCount		= 4;
		public const int ThumbVisibleThreshold	= 4;
		public const int MinimumSmallChange		= 5;

		private int				_VirtualLength;
		private int				_ScrollBarLength;
		private ScrollBarStyle	_Style;

		private int				_ScrollPosition;
		private int				_VirtualScrollPosition;

		private Calibrator		_Calibrator;

		/// <summary>
		/// Snapshot taken by Start. Scroll and Cancel measure from it, so a drag delta is relative
		/// to where the drag began rather than accumulated per move.
		/// </summary>
		private int				_OriginalScrollPosition;
		private int				_OriginalVirtualScrollPosition;
		private int				_VirtualScrollDelta;

		public ScrollingModel() {
			_Style = new NormalScrollBarStyle();
		}

		/// <summary>
		/// Copies the current calibrator's figures into a plain object. It needs Calibrate to have
		/// run, because _Calibrator is read without a null check. VirtualSmallChange is left at its
		/// default.
		/// </summary>
		public ScrollingModelInternalState GetState() {
			ScrollingModelInternalState s = new ScrollingModelInternalState();
			s.CalibratorName = _Calibrator.GetType().Name;
			s.SmallChange = _Calibrator.SmallChange;
			s.LargeChange = _Calibrator.LargeChange;
			s.ScrollPosition = _Calibrator.ScrollPosition;
			s.VirtualScrollPosition = _Calibrator.VirtualScrollPosition;
			s.AvailableScrollLength = _Calibrator.AvailableScrollLength;
			s.ThumbLength = _Calibrator.ThumbLength;
			s.VisibleRunnerLength = _Calibrator.VisibleRunnerLength;
			s.VirtualVisibleRunnerLength = _Calibrator.VirtualVisibleRunnerLength;
			s.VirtualToScrollRatio = _Calibrator.VirtualToScrollRatio;
			s.ScrollToVirtualRatio = _Calibrator.ScrollToVirtualRatio;
			s.TinyCalibrator = _Calibrator is SmoothTinyCalibrator || _Calibrator is SteppedTinyCalibrator;
			s.TitanCalibrator = _Calibrator is SmoothTitanCalibrator || _Calibrator is SteppedTitanCalibrator;
			return s;
		}

		/// <summary>
		/// Carries the position over to the new calibrator. The old calibrator's virtual position
		/// is used when non-zero; otherwise a stored non-zero bar position is replayed. This way a
		/// position set before the first Calibrate is applied once a calibrator exists. Example: a
		/// virtual position of 300 is handed to the new calibrator, which derives the matching bar
		/// position.
		/// </summary>
		public void Calibrate(int aScrollBarLength, int aVirtualLength) {

			_ScrollBarLength = aScrollBarLength;
			_VirtualLength = aVirtualLength;

			if (_Calibrator != null) {
				_VirtualScrollPosition = _Calibrator.VirtualScrollPosition;
			}

			_Calibrator = CalibratorSelector.CreateCalibrator(this);
			_Calibrator.Calibrate();

			if (_VirtualScrollPosition != 0) {
				_Calibrator.VirtualScrollPosition = _VirtualScrollPosition;
			}
			else if (_ScrollPosition != 0){
				_Calibrator.ScrollPosition = _ScrollPosition;
			}

			_VirtualScrollPosition = _Calibrator.VirtualScrollPosition;
			_ScrollPosition = _Calibrator.ScrollPosition;
		}

		public void Start() {
			_OriginalScrollPosition = _ScrollPosition;
			_OriginalVirtualScrollPosition = _VirtualScrollPosition;
			_VirtualScrollDelta = 0;
		}

		/// <summary>
		/// aDelta is the total movement since Start, not a per-call step. The return value is the
		/// bar movement the calibrator actually stored, measured from the start, and
		/// VirtualScrollDelta becomes the content movement since Start.
		/// </summary>
		public int Scroll(int aDelta) {
			_Calibrator.ScrollPosition = _OriginalScrollPosition + aDelta;
			_ScrollPosition = _Calibrator.ScrollPosition;
			_VirtualScrollPosition = _Calibrator.VirtualScrollPosition;
			_VirtualScrollDelta = _VirtualScrollPosition - _OriginalVirtualScrollPosition;
			return _ScrollPosition - _OriginalScrollPosition;
		}

		public void End() {
		}

		/// <summary>
		/// Returns the calibrator to the position saved by Start, so an aborted drag leaves no net
		/// movement.
		/// </summary>
		public void Cancel() {
			_Calibrator.ScrollPosition = _OriginalScrollPosition;
			_ScrollPosition = _Calibrator.ScrollPosition;
			_VirtualScrollPosition = _Calibrator.VirtualScrollPosition;
			_VirtualScrollDelta = 0;
		}

		/// <summary>
		/// Up and Left step backward and Down and Right step forward, by the calibrator's
		/// LargeChange or SmallChange. Any other change type makes no jump and only resyncs the
		/// cached positions.
		/// </summary>
		public void ScrollUp(ScrollChangeType aScrollChangeType) {
			switch (aScrollChangeType) {
				case ScrollChangeType.LargeChange:
					_Calibrator.Jump(-_Calibrator.LargeChange);
					break;
				case ScrollChangeType.SmallChange:
					_Calibrator.Jump(-_Calibrator.SmallChange);
					break;
			}
			_ScrollPosition = _Calibrator.ScrollPosition;
			_VirtualScrollPosition = _Calibrator.VirtualScrollPosition;
		}

		public void ScrollDown(ScrollChangeType aScrollChangeType) {
			switch (aScrollChangeType) {
				case ScrollChangeType.LargeChange:
					_Calibrator.Jump(_Calibrator.LargeChange);
					break;
				case ScrollChangeType.SmallChange:
					_Calibrator.Jump(_Calibrator.SmallChange);
					break;
			}
			_ScrollPosition = _Calibrator.ScrollPosition;
			_VirtualScrollPosition = _Calibrator.VirtualScrollPosition;
		}

		public void ScrollLeft(ScrollChangeType aScrollChangeType) {
			switch (aScrollChangeType) {
				case ScrollChangeType.LargeChange:
					_Calibrator.Jump(-_Calibrator.LargeChange);
					break;
				case ScrollChangeType.SmallChange:
					_Calibrator.Jump(-_Calibrator.SmallChange);
					break;
			}
			_ScrollPosition = _Calibrator.ScrollPosition;
			_VirtualScrollPosition = _Calibrator.VirtualScrollPosition;
		}

		public void ScrollRight(ScrollChangeType aScrollChangeType) {
			switch (aScrollChangeType) {
				case ScrollChangeType.LargeChange:
					_Calibrator.Jump(_Calibrator.LargeChange);
					break;
				case ScrollChangeType.SmallChange:
					_Calibrator.Jump(_Calibrator.SmallChange);
					break;
			}
			_ScrollPosition = _Calibrator.ScrollPosition;
			_VirtualScrollPosition = _Calibrator.VirtualScrollPosition;
		}
	
		/// <summary>
		/// Builds a fresh instance of the runtime type with its parameterless constructor.
		/// Positions, lengths, style and calibrator are not carried over.
		/// </summary>
		public virtual ScrollingModel Clone() {
			return (ScrollingModel)System.Activator.CreateInstance(GetType());
		}

		public bool ThumbAtTop {
			get {
				return _VirtualScrollPosition == 0;
			}
		}

		/// <summary>
		/// The thumb is at the end when the virtual position equals VirtualVisibleRunnerLength,
		/// which is virtual length minus bar length in the calibrators shown.
		/// </summary>
		public bool ThumbAtBottom {
			get {
				return _VirtualScrollPosition == _Calibrator.VirtualVisibleRunnerLength;
			}
		}

		public bool ThumbAtLeft {
			get {
				return _VirtualScrollPosition == 0;
			}
		}

		public bool ThumbAtRight {
			get {
				return _VirtualScrollPosition == _Calibrator.VirtualVisibleRunnerLength;
			}
		}

		public bool ThumbVisible {
			get {
				return _Calibrator.ThumbVisible;
			}
		}

		public int ThumbLength {
			get {
				return _Calibrator.ThumbLength;
			}
		}

		public int ThumbPosition{
			get {
				return _Calibrator.ThumbPosition;
			}
		}

		public int ScrollPosition {
			get {
				return _ScrollPosition;
			}
			// Before the first Calibrate, only the bar position is stored. Calibrate later replays
			// it if no virtual position was set.
			set {
				if (_Calibrator != null) {
					_Calibrator.ScrollPosition = value;
					_ScrollPosition = _Calibrator.ScrollPosition;
					_VirtualScrollPosition = _Calibrator.VirtualScrollPosition;
				} else {
					_ScrollPosition = value;
				}
			}
		}

		public int AvailableScrollLength {
			get {
				return _Calibrator.AvailableScrollLength;
			}
		}

		public int ScrollBarLength {
			get {
				return _ScrollBarLength;
			}
		}

		public ScrollBarStyle Style {
			get {
				return _Style;
			}
			set {
				_Style = value.Clone();
			}
		}

		public int VirtualLength {
			get {
				return _VirtualLength;
			}
		}

		public int VirtualScrollDelta {
			get {
				return _VirtualScrollDelta;
			}
		}

		public int VirtualScrollPosition {
			get {
				return _VirtualScrollPosition;
			}
			set {
				if (_Calibrator != null) {
					_Calibrator.VirtualScrollPosition = value;
					_VirtualScrollPosition = _Calibrator.VirtualScrollPosition;
					_ScrollPosition = _Calibrator.ScrollPosition;
				} else {
					_VirtualScrollPosition = value;
				}
			}
		}

		/// <summary>
		/// Subclasses supply the tiny, titan and normal calibrator types for their scrolling style,
		/// as SmoothScrollingModel does.
		/// </summary>
		public abstract Type TinyCalibratorType {
			get;
		}

		public abstract Type TitanCalibratorType {
			get;
		}

		public abstract Type NormalCalibratorType {
			get;
		}
	}

	/// <summary>
	/// Plain field holder filled by GetState, which never sets VirtualSmallChange.
	/// </summary>
	public class ScrollingModelInternalState {
		public int SmallChange;
		public int LargeChange;
		public int ScrollPosition;
		public int VirtualScrollPosition;
		public int AvailableScrollLength;
		public int ThumbLength;
		public int VisibleRunnerLength;
		public int VirtualVisibleRunnerLength;
		public float VirtualToScrollRatio;
		public float ScrollToVirtualRatio;
		public int VirtualSmallChange;
		public bool TinyCalibrator;
		public bool TitanCalibrator;
		public string CalibratorName;
	}
}
