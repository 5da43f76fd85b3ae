/*
 * Turns a control's mouse down, move and up calls into a drag cycle. A left press records the
 * start bounds and where the press fell inside them. A drag starts only once the pointer moves
 * more than DebounceThreshold pixels; it then fires Start and Drag. Later moves fire Drag with the
 * movement so far. MouseUp fires a last Drag and then End, and a right press during a drag fires
 * Cancel. Nothing happens while Enabled is false, which is its default.
 */
using System;
using System.Drawing;

namespace quavono
{
	using Math = System.Math;
	
	public class Dragger
	{
		private Control _Control;
		private DragCycle _DragCycle;
		private Point _DragDelta;
		private Point _DragOffset;
		private bool _DragEnding;
		private bool _Dragging;
		private Rectangle _DragBounds;
		private Rectangle _OriginalBounds;
		private Point _OriginalMouseDownPoint;
		private Point _OriginalLocation;
		private bool _DragCancelled;
		private IClearClicker _IClearClicker;
		private bool _Enabled;

		public static bool MovedMoreThan(int aDelta, Point aPoint1, Point aPoint2)
		{
			Direction direction;
			return MovedMoreThan(aDelta,aPoint1,aPoint2,out direction);
		}
		
		/// <summary>
		/// Direction is left or right by the sign of the X change, replaced by up or down only when
		/// the Y change is strictly larger. With no movement it stays Right. Example: (0,0) to
		/// (2,-5) gives Up, and with aDelta 3 the method returns true since 5 &gt; 3.
		/// </summary>
		public static bool MovedMoreThan(int aDelta, Point aPoint1, Point aPoint2, out Direction aDirection)
		{
			int hDelta = aPoint2.X-aPoint1.X;
			int vDelta = aPoint2.Y-aPoint1.Y;
			
			if (hDelta < 0) {
				aDirection = Direction.Left;
			} else { 
				aDirection = Direction.Right;
			}
			if (Math.Abs(vDelta) > Math.Abs(hDelta)) {
				if (vDelta < 0) {
					aDirection = Direction.Up;
				} else if (vDelta > 0) {
					aDirection = Direction.Down;
				}
			}
			bool hDragging = Math.Abs(hDelta) > aDelta;
			bool vDragging = Math.Abs(vDelta) > aDelta;
			if (hDragging) return true;
			return vDragging;
		}

		/// <summary>
		/// Pixels the pointer must pass on either axis, measured from the press point, before a
		/// drag begins. The field is static, so all instances share it.
		/// </summary>
		public static int DebounceThreshold = 3;

		public static bool MovedVerticallyMoreThan(int aDelta, Point aPoint1, Point aPoint2)
		{
			int delta = Math.Abs(aPoint1.Y-aPoint2.Y);
			return delta > aDelta;
		}
		
		public static bool MovedHorizontallyMoreThan(int aDelta, Point aPoint1, Point aPoint2)
		{
			int delta = Math.Abs(aPoint1.X-aPoint2.X);
			return delta > aDelta;
		}
		
		public Dragger(Control aControl)
		{
			_Control = aControl;
			_DragCycle = new DragCycle();
		}

		/// <summary>
		/// Also stores the start bounds and location for later moves. Example: bounds at (10,20)
		/// pressed at (15,28) give an offset of (5,8).
		/// </summary>
		private Point CalculateDragOffset()
		{
			_OriginalBounds = GetDragStartBounds();
			_OriginalLocation = _OriginalBounds.Location;
			return new Point(_Control.MouseDownPoint.X-_OriginalLocation.X,
			                 _Control.MouseDownPoint.Y-_OriginalLocation.Y);
		}
		
		/// <summary>
		/// Because the offset is the press point minus the original location, the result is the
		/// pointer minus the press point. Example: offset (5,8), original (10,20), pointer (40,30)
		/// give (35,22) and then a delta of (25,2).
		/// </summary>
		private Point CalculateDelta(Point aPoint)
		{
			int x = aPoint.X-_DragOffset.X;
			int y = aPoint.Y-_DragOffset.Y;
			int deltaX = x-_OriginalLocation.X;
			int deltaY = y-_OriginalLocation.Y;
		    return new Point(deltaX,deltaY);
		}
		
		/// <summary>
		/// Keeps the start size and shifts only the location by the delta.
		/// </summary>
		private Rectangle CalculateDragBounds(Point aDragDelta)
		{
			Point location = _OriginalBounds.Location;
			location.Offset(aDragDelta.X,aDragDelta.Y);
		    return new Rectangle(location.X,location.Y,_OriginalBounds.Width,_OriginalBounds.Height);
		}
		
		private Rectangle GetDragStartBounds()
		{
			return _Control.Bounds.AsRectangle;
		}
		
		public void MouseDown()
		{
			if (_Enabled) {
				// A right press during a drag cancels it. The cancelled flag then blocks a new
				// drag on later moves until the next MouseUp clears it.
				if (_Dragging) {
					if (_Control.Mouse.RightButtonDown) {
						_DragCancelled = true;
						_Dragging = false;
						_OriginalMouseDownPoint = Point.Empty;
						_DragCycle.TriggerCancel();
					}
				} else {
					if (_Control.Mouse.LeftButtonDown) {
						_OriginalMouseDownPoint = _Control.MouseDownPoint;
						_DragOffset = CalculateDragOffset();
						_DragBounds = CalculateDragBounds(_DragDelta);
					}
				}
			}
		}
		
		public void MouseMove()
		{
			if (_Enabled) {
				if (_Dragging) {
					_DragDelta = CalculateDelta(_Control.MouseMovePoint);
					_DragBounds = CalculateDragBounds(_DragDelta);
					_DragCycle.TriggerDrag(_DragDelta);
				} else {
					// The debounce test measures from the press point, so small jitter right after
					// a press never starts a drag.
					if ( (!_DragCancelled) && (_Control.Mouse.LeftButtonDown) && (MovedMoreThan(DebounceThreshold,_Control.MouseMovePoint,_Control.MouseDownPoint)) ) {
						// The clicker, if set, is cleared once, as the drag starts.
						if (_IClearClicker!= null) {
							_IClearClicker.Clear();
						}
						_Dragging = true;
						_DragDelta = CalculateDelta(_Control.MouseMovePoint);
						_DragBounds = CalculateDragBounds(_DragDelta);
						_DragCycle.TriggerStart();
						// Within a cycle, Start always comes before the first Drag.
						_DragCycle.TriggerDrag(_DragDelta);
					}
				}
			}
		}
		
		public void MouseUp()
		{
			if (_Enabled) {
				// A cancelled drag's release only clears the flag, and End does not fire.
				if (_DragCancelled) {
					_DragCancelled = false;
				} else {
					if (_Dragging) {
						// one last drawing of the drag rect
						// so it will disappear on cursor position
						_DragDelta = CalculateDelta(_Control.MouseUpPoint);
						_DragBounds = CalculateDragBounds(_DragDelta);
						_DragCycle.TriggerDrag(_DragDelta);
						// now turn off _Dragging
						_DragEnding = true;
						// DragEnding is true only while the End handlers run, so those handlers
						// can tell the ending pass apart.
						_DragCycle.TriggerEnd();
						_OriginalMouseDownPoint = Point.Empty;
						_DragOffset = Point.Empty;
						_DragEnding = false;
						_Dragging = false;				
					} else {
						_OriginalMouseDownPoint = Point.Empty;
						_DragOffset = Point.Empty;
					}
				}
			}
		}

		public DragCycle Cycle {
			get { return _DragCycle; }
		}
		
		public bool Dragging {
			get { return _Dragging; }
		}
		
		public bool DragEnding {
			get { return _DragEnding; }
		}
		
		public Point DragOffset {
			get { return _DragOffset; }
			set { _DragOffset = value; }
		}
		
		public Point DragDelta {
			get { return _DragDelta; }
		}
		
		public bool Enabled {
			get { return _Enabled; }
			set { _Enabled = value; }
		}
		
		public IClearClicker IClearClicker {
			get { return _IClearClicker; }
			set { _IClearClicker = value; }
		}
	}
}
