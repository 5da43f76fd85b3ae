/*
 * Moves a dragged face control across a drag overlay and puts it back when the drag ends or is
 * cancelled. Start records the face's parent and location and moves the face onto the overlay at
 * its form coordinates. Each Drag then places the face at that start point plus the whole delta.
 * The virtual Internal* hooks let subclasses act at each phase, and AdjustDelta lets them reshape
 * the delta before axis locking. SetFace pushes the current face onto a stack so ClearFace can
 * swap back to it, LandFace discards the pushed face, and Cancel detaches every stacked face.
 */
using System;
using System.Collections;
using System.Drawing;

namespace quavono
{


	//================================================================================================
	public class DragDroid {
		//--------------------------------------------------------------------------------------------
		private Control _OriginalParent;
		/// <summary>
		/// The face's own location at Start, inside its original parent; Cancel puts it back here.
		/// </summary>
		private Point _OriginalLocation;
		/// <summary>
		/// The face's location on the overlay at Start; every drag delta is measured from here, not
		/// added step by step.
		/// </summary>
		private Point _StartLocation;
		private Point _DragOffset;
		private Container _Face;
		/// <summary>
		/// Faces replaced by SetFace, most recent on top; ClearFace and LandFace pop one each, and
		/// Cancel pops and detaches all of them.
		/// </summary>
		private Stack _Faces;
		private DragFlags _DragFlags;
		private bool _PaintFace;
		/// <summary>
		/// Added to every incoming delta before AdjustDelta and axis locking run.
		/// </summary>
		private Point _LocationAdjustment;

		//--------------------------------------------------------------------------------------------
		public DragDroid() {
			// The face starts as an empty container, so the first SetFace pushes that empty
			// container onto _Faces.
			_Face = new Container();
			_Faces = new Stack();
			// Both leaves the delta untouched by the axis switch in Drag.
			_DragFlags = DragFlags.Both;
		}	

		//--------------------------------------------------------------------------------------------
		protected Point OriginalLocation {
			get {return _OriginalLocation;}
			set {_OriginalLocation = value;}
		}

		//--------------------------------------------------------------------------------------------
		virtual protected Point AdjustDelta(Point aDelta) {return aDelta;}
		/// <summary>
		/// When true, the controller skips its DragBlaster show, move and hide calls for this
		/// droid.
		/// </summary>
		virtual protected bool GetIsXOR() {return false;}
		virtual protected void InternalStart(DragOverlay aDragOverlay) {}
		virtual protected void InternalBeforeDrag() {}
		virtual protected void InternalDrag(Point aDelta) {}
		virtual protected void InternalAfterDrag() {}
		virtual protected void InternalLand(DropSite aDropSite) {}
		virtual protected void InternalEnd() {}
		virtual protected void InternalBeforeCancel() {}
		virtual protected void InternalAfterCancel() {}

		//--------------------------------------------------------------------------------------------
		protected bool PaintFace {get {return _PaintFace;} set {_PaintFace = value;}}

		//--------------------------------------------------------------------------------------------
		public void Start(DragOverlay aDragOverlay) {
			// The parent and location are saved before reparenting because Bounds.Location is
			// relative to the parent and means something else once the face sits on the overlay.
			_OriginalParent = _Face.Parent;
			_OriginalLocation = _Face.Bounds.Location;
			// Read while the face is still in its original parent, so the overlay receives the
			// face at its form coordinates.
			Point zNewParentLocation = _Face.CalculatedBounds.Form.Location;
			_Face.Parent = aDragOverlay;
			_Face.Bounds.Location = zNewParentLocation;
			_StartLocation = zNewParentLocation;
			InternalStart(aDragOverlay);
		}

		//--------------------------------------------------------------------------------------------
		public void Drag(Point aDragDelta) {
			//...........................
			InternalBeforeDrag();

			//...........................
			Point zDragDelta = aDragDelta;
			// Example: a delta of (10, 5) with LocationAdjustment (-2, 3) becomes (8, 8).
			zDragDelta.Offset(_LocationAdjustment.X, _LocationAdjustment.Y);

			//...........................
			zDragDelta = AdjustDelta(zDragDelta);
			// Horizontal keeps only X and Vertical keeps only Y; any other flag, such as Both,
			// passes the delta through. Example: (8, 8) under Vertical becomes (0, 8).
			switch (_DragFlags) {
				case DragFlags.Horizontal:
					zDragDelta = new Point(zDragDelta.X, 0);
					break;
				case DragFlags.Vertical:
					zDragDelta = new Point(0, zDragDelta.Y);
					break;
			}

			//...........................
			Point zNewLocation = _StartLocation;
			// The position is the start point plus the total delta, so callers must pass the delta
			// measured from the start of the drag, not from the previous call. Example: start
			// (100, 40) with delta (0, 8) puts the face at (100, 48).
			zNewLocation.Offset(zDragDelta.X, zDragDelta.Y);
			_Face.Bounds.Location = zNewLocation;

			//...........................
			InternalDrag(zDragDelta);

			//...........................
			InternalAfterDrag();
		}

		//--------------------------------------------------------------------------------------------
		public void Land(DropSite aDropSite) {
			// The face stays on the overlay here; only End moves it back to its original parent.
			InternalLand(aDropSite);
		}

		//--------------------------------------------------------------------------------------------
		public void End() {
			// Only the parent is restored; the last dragged location is kept and is now read
			// relative to the original parent. Cancel is the only path that also restores
			// _OriginalLocation.
			_Face.Parent = _OriginalParent;
			InternalEnd();
		}

		//--------------------------------------------------------------------------------------------
		public void Cancel() {
			InternalBeforeCancel();
			_Face.Parent = _OriginalParent;
			_Face.Bounds.Location = _OriginalLocation;

			// Leaves the stack empty, detaching the constructor's empty container as well if
			// SetFace was ever called.
			while (_Faces.Count > 0) {
				Container zFace = (Container)_Faces.Pop();
				zFace.Parent = null;
			}

			InternalAfterCancel();
		}

		//--------------------------------------------------------------------------------------------
		public void SetFace(Container aFace) {
			if(aFace == null) {
				throw (new Exception(GetType().FullName + "SetFace(): aFace is null."));
			}
			// The outgoing face is kept so ClearFace can bring it back; on the first call this is
			// the empty container made by the constructor.
			_Faces.Push(_Face);
			_Face = aFace;
		}

		//--------------------------------------------------------------------------------------------
		public void ClearFace() {
			if (_Face == null) {
				throw (new Exception(GetType().FullName + "ClearFace(): _Face is null."));
			}
			// At least one earlier SetFace is needed before this can run.
			if (_Faces.Count == 0) {
				throw (new Exception(GetType().FullName + "ClearFace(): _Faces.Count is zero."));
			}
			// The previous face is popped before the current one is hidden and detached.
			Container zPoppedFace = (Container)_Faces.Pop();

			//...........................
			_Face.Form.PaintDeck.DragBlaster.HideControl(_Face);

			//...........................
			Control zParent = _Face.Parent;
			// The outgoing face is hidden from the DragBlaster and detached. The restored face
			// then takes the same parent, which during a drag is the overlay, and is shown in its
			// place.
			_Face.Parent = null;
			_Face = zPoppedFace;
			
			//...........................
			_Face.Parent = zParent;
			_Face.Form.PaintDeck.DragBlaster.ShowControl(_Face);
		}

		//--------------------------------------------------------------------------------------------
		public void LandFace() {
			if (_Face == null) {
				throw (new Exception(GetType().FullName + "ClearFace(): _Face is null."));
			}
			if (_Faces.Count == 0) {
				throw (new Exception(GetType().FullName + "ClearFace(): _Faces.Count is zero."));
			}
			// Unlike ClearFace, the popped previous face is discarded, and _Face still refers to
			// the face that is detached below.
			_Faces.Pop();

			//...........................
			_Face.Form.PaintDeck.DragBlaster.HideControl(_Face);
			_Face.Parent = null;
		}

		//--------------------------------------------------------------------------------------------
		public DragFlags DragFlags {
			get {return _DragFlags;}
			set {_DragFlags = value;}
		}

		//--------------------------------------------------------------------------------------------
		public Point DragOffset {
			get {return _DragOffset;}
			set {_DragOffset = value;}
		}

		//--------------------------------------------------------------------------------------------
		public bool IsXOR {get {return GetIsXOR();}}

		//--------------------------------------------------------------------------------------------
		public Point LocationAdjustment {
			get {return _LocationAdjustment;}
			set {_LocationAdjustment = value;}
		}

		//--------------------------------------------------------------------------------------------
		public Point Location {get {return _Face.Form.Mouse.FormMouseMovePoint;}}
		public Container Face {get {return _Face;}}

	}

}
