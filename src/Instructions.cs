/*
 * Queues scripted user actions and plays them against a form, either one at a time with a delay
 * between each or all at once. Each Instruction subclass wraps one gesture and carries out its
 * Play through the shared FakeUser that the Player assigns when the instruction is added. When
 * playing instantly, Player.Play runs everything synchronously on the caller's thread. Otherwise
 * it queues a thread-pool callback that starts a StopWatch; each Buzz removes and plays the first
 * instruction, then rearms the delay. Once the list is empty, the Completed handler unhooks the
 * watch and returns the baton that Block waits on.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace quavono {
	// Class structure

	public abstract class Instruction {
		/// <summary>
		/// Null until Player.Add assigns it, so an instruction whose Play goes through FakeUser
		/// must be added to a Player before it plays.
		/// </summary>
		private FakeUser _FakeUser;
		/// <summary>
		/// Left at DefaultSpeed unless set; Player treats that value as meaning the player's own
		/// speed applies.
		/// </summary>
		private int _Speed;

		public Instruction() {
			_Speed = DefaultSpeed;
		}

		public abstract void Play();

		public FakeUser FakeUser {
			get {
				return _FakeUser;
			}
			set {
				_FakeUser = value;
			}
		}

		public int Speed {
			get {
				return _Speed;
			}
			set {
				_Speed = value;
			}
		}


		/// <summary>
		/// Public and mutable: each instruction copies it when constructed, while Player compares
		/// against its current value.
		/// </summary>
		public static int DefaultSpeed = 500;
	}

	public class InstructionCollection : CollectionBase {
		public void Add(Instruction aInstruction) {
			// Contains compares with Equals, so adding the same instance twice throws, while
			// distinct instances with equal settings are accepted.
			if (InnerList.Contains(aInstruction)) {
				throw new Exception(GetType().FullName
					+ string.Format(".Add(): {0} already in collection.", aInstruction.GetType().Name)
				);
			}
			InnerList.Add(aInstruction);
		}

		public void Remove(Instruction aInstruction) {
			if (!InnerList.Contains(aInstruction)) {
				throw new Exception(GetType().FullName
					+ string.Format(".Remove(): {0} not in collection.", aInstruction.GetType().Name)
				);
			}
			InnerList.Remove(aInstruction);
		}

		/// <summary>
		/// Copies references only, so the clone shares its instruction objects with the original.
		/// </summary>
		public InstructionCollection Clone() {
			InstructionCollection instructionCollection = new InstructionCollection();
			foreach (Instruction instruction in InnerList) {
				instructionCollection.Add(instruction);
			}
			return instructionCollection;
		}

		public Instruction this[int aIndex] {
			get {
				return (Instruction) InnerList[aIndex];
			}
		}
	}

	// Player uses this to play instructions.
	public class Player {
		/// <summary>
		/// Taken by the playing thread when asynchronous play starts and returned only when the
		/// StopWatch completes with an empty list; Block waits on it.
		/// </summary>
		private ThreadingBaton _Baton;
		/// <summary>
		/// Held while one Buzz removes and plays an instruction and rearms the watch.
		/// </summary>
		private ThreadingBaton _InstructionBaton;
		private bool _Running;
		private bool _IsAsynchronous;
		private InstructionCollection _Instructions;
		private FakeUser _FakeUser;
		private StopWatch _StopWatch;
		private int _InitialSpeed;
		private bool _InstantPlaying;
		private bool _AnimateCursor;
		private bool _Playing;
		private int _Speed;

		public Player(FormAdapter aForm) {
			_FakeUser = new FakeUser(aForm);
			_Baton = new ThreadingBaton();
			_InstructionBaton = new ThreadingBaton();
			_Instructions = new InstructionCollection();
			_InitialSpeed = Instruction.DefaultSpeed;
			_Speed = Instruction.DefaultSpeed;
		}


		// StopWatch handling

		private void StopWatchBuzzHandler(StopWatch aStopWatch) {
			// Stopping before playing means the next Buzz is timed from when this instruction
			// finishes, not from when it started.
			_StopWatch.Stop();

			_InstructionBaton.Take();
			try {
				if (_Instructions.Count > 0) {
					// Play the instruction
					Instruction instruction = _Instructions[0];
					// Removing before playing makes each Buzz consume one instruction, in the
					// order added.
					_Instructions.Remove(instruction);
					instruction.Play();

					// Set the speed timer
					if (instruction.Speed == Instruction.DefaultSpeed) {
						_StopWatch.InitialDelay = _Speed;
					}
					else {
						_StopWatch.InitialDelay = instruction.Speed;
					}

					// Start timer so that we get the event fired when the timer times out.
					_StopWatch.Start();
				}
			}
			finally {
				_InstructionBaton.Return();
			}
		}

		private void StopWatchCompletedHandler(StopWatch aStopWatch) {
			// Only an empty list ends the run; otherwise the handlers stay attached, the baton
			// stays taken and Playing stays true.
			if (_Instructions.Count == 0) {
				aStopWatch.Buzz -= new StopWatchDelegate(StopWatchBuzzHandler);
				aStopWatch.Completed -= new StopWatchDelegate(StopWatchCompletedHandler);
				// After this, don't touch _StopWatch.  It's a loose cannon.  Another
				//  thread might pull the stop watch out from under us.
				_StopWatch = null;
				_Baton.Return();
				_Playing = false;
			}
		}


		// Threading

		private void PlayInThreadCallback(object aState) {
			_Baton.Take();
			_Running = true;
			_StopWatch = new StopWatch();
			_StopWatch.InitialDelay = _InitialSpeed;
			_StopWatch.BuzzLimit = _Instructions.Count;
			_StopWatch.Buzz += new StopWatchDelegate(StopWatchBuzzHandler);
			_StopWatch.Completed += new StopWatchDelegate(StopWatchCompletedHandler);
			_StopWatch.Start();
		}


		// Public members

		public void Add(Instruction aInstruction) {
			_Instructions.Add(aInstruction);
			aInstruction.FakeUser = _FakeUser;
		}

		public void Add(Instruction aInstruction, int aSpeed) {
			aInstruction.Speed = aSpeed;
			_Instructions.Add(aInstruction);
			aInstruction.FakeUser = _FakeUser;
		}

		public void Clear() {
			// Important to clear this externally between Plays.  Internally does not
			//  not clear so that Reset() can be after everything is sequenced.
			if (_Playing) {
				// You can't clear the instructions if something is playing because
				//  the player is in the middle of something.
			}
			else {
				_Instructions.Clear();
			}
		}

		public void InstantPlay() {
			_InstantPlaying = true;
			Play();
			_InstantPlaying = false;
		}

		/// <summary>
		/// The instruction is appended to anything already queued, so earlier queued instructions
		/// play first in the same call.
		/// </summary>
		public void InstantPlay(Instruction aInstruction) {
			_InstantPlaying = true;
			Add(aInstruction);
			Play();
			_InstantPlaying = false;
		}

		public void InstantPlay(InstructionCollection aInstructions) {
			_InstantPlaying = true;
			foreach (Instruction instruction in aInstructions) {
				Add(instruction);
			}
			Play();
			_InstantPlaying = false;
		}

		// Semantics:
		// Play might block and return to the caller; then, a thread to play
		//  the stuff.  Behind the scenes, the instructions get played out.
		//  You can play again and some more instructions get added.
		// You can block and wait for the baton.  Return returns the baton.
		//  Block waits for the whole instruction list to play out.
		public void Play() {
			if (_Instructions.Count == 0) {
				throw new Exception(GetType().FullName
					+ ".Play(): No instructions to play");
			}

			// Returns at once; _Playing stays true until the Completed handler finds the list
			// empty.
			if (_InstantPlaying == false) {
				_Playing = true;
				_IsAsynchronous = true;
				ThreadPool.QueueUserWorkItem(new WaitCallback(PlayInThreadCallback));
			}
			else {
				_Playing = true;
				try {
					// Plays every instruction in order on the caller's thread, then clears the
					// list. If one throws, the list is left as it was and the finally block still
					// resets _Playing.
					foreach (Instruction instruction in _Instructions) {
						instruction.Play();
					}
					_Instructions.Clear();
				}
				finally {
					_Playing = false;
				}
			}
		}

		/// <summary>
		/// Pumps window messages until the queued callback has set _Running, so the baton is not
		/// waited on before the playing thread has taken it. It then resets both flags and waits on
		/// the baton. With no asynchronous Play pending, it goes straight to the baton.
		/// </summary>
		public void Block() {
			while (_IsAsynchronous && !_Running) {
				Application.DoEvents();
			}
			_IsAsynchronous = false;
			_Running = false;
			_Baton.Block();
		}

		public bool AnimateCursor {
			get {
				return _AnimateCursor;
			}
			set {
				_AnimateCursor = value;
			}
		}

		public bool HasInstructions {
			get {
				return _Instructions.Count > 0;
			}
		}

		public int InitialSpeed {
			get {
				return _InitialSpeed;
			}
			set {
				_InitialSpeed = value;
			}
		}

		public bool Playing {
			get {
				return _Playing;
			}
		}

		public int Speed {
			get {
				return _Speed;
			}
			set {
				_Speed = value;
				// Also sets InitialSpeed, the delay before the first instruction; set InitialSpeed
				// afterwards to give it a different value.
				_InitialSpeed = _Speed;
			}
		}
	}

	// Instructions.

	public class CallbackInstruction : Instruction {
		private CallbackInstructionDelegate _CallbackDelegate;

		public CallbackInstruction(CallbackInstructionDelegate aCallbackDelegate) {
			_CallbackDelegate = aCallbackDelegate;
		}

		public override void Play() {
			_CallbackDelegate();
		}
	}

	public class CtrlClickInstruction : Instruction {
		private Point _Point;

		public CtrlClickInstruction(Point aPoint) {
			_Point = aPoint;
		}

		public CtrlClickInstruction(Control aControl) {
			// The centre is computed once at construction from the clipped location plus half the
			// control's Bounds size, so later layout changes are not followed.
			_Point = aControl.CalculatedBounds.FormScrolledClipped.Location;
			_Point.Offset(
				aControl.Bounds.Width / 2,
				aControl.Bounds.Height / 2
			);
		}

		public override void Play() {
			FakeUser.CtrlClick(_Point);
		}
	}

	public class DeactivateFormInstruction : Instruction {
		private Form _FormToActivate;

		public DeactivateFormInstruction(Form aFormToActivate) {
			_FormToActivate = aFormToActivate;
		}

		public override void Play() {
			FakeUser.DeactivateForm();
		}
	}

	public class DoEventsInstruction : Instruction {
		public DoEventsInstruction() {
		}

		public override void Play() {
			Application.DoEvents();
		}
	}

	public class DoubleClickInstruction : Instruction {
		private Point _Point;

		public DoubleClickInstruction(Point aPoint) {
			_Point = aPoint;
		}

		public DoubleClickInstruction(Control aControl) {
			_Point = aControl.CalculatedBounds.FormScrolledClipped.Location;
			_Point.Offset(
				aControl.Bounds.Width / 2,
				aControl.Bounds.Height / 2
			);
		}

		public DoubleClickInstruction(Trigger aTrigger) {
			_Point = aTrigger.Control.CalculatedBounds.FormScrolledClipped.Location;
			_Point.Offset(
				aTrigger.Control.Bounds.Width / 2,
				aTrigger.Control.Bounds.Height / 2
			);
		}

		/// <summary>
		/// Two press-release pairs at the same point, with no delay between them.
		/// </summary>
		public override void Play() {
			FakeUser.LeftMouseDown(_Point);
			FakeUser.LeftMouseUp(_Point);
			FakeUser.LeftMouseDown(_Point);
			FakeUser.LeftMouseUp(_Point);
		}
	}

	public class DownInstruction : Instruction {
		public DownInstruction() {
		}

		public override void Play() {
			FakeUser.KeyDown(KeyValue.DownArrow);
			FakeUser.KeyUp(KeyValue.DownArrow);
		}
	}

	public class DragXInstruction : Instruction {
		private Control _Control;
		private int _DeltaX;
		private Point _StartPoint;
		private Point _EndPoint;

		public DragXInstruction(Control aControl, int aDeltaX) {
			_Control = aControl;
			_DeltaX = aDeltaX;
		}

		public override void Play() {
			if (_Control != null) {
				FakeUser.DragX(_Control, _DeltaX);
			}
			else {
				FakeUser.MouseMove(_StartPoint);
				FakeUser.LeftMouseDown(_StartPoint);
				FakeUser.MouseMove(_EndPoint);
				FakeUser.LeftMouseUp(_EndPoint);
			}
		}
	}

	public class EnterInstruction : Instruction {
		public EnterInstruction() {
		}

		public override void Play() {
			FakeUser.KeyDown(KeyValue.Enter);
			FakeUser.KeyUp(KeyValue.Enter);
		}
	}

	public class EscInstruction : Instruction {
		public EscInstruction() {
		}

		public override void Play() {
			FakeUser.KeyDown(KeyValue.Esc);
			FakeUser.KeyUp(KeyValue.Esc);
		}
	}

	public class HidePopupInstruction : Instruction {
		private Popup _Popup;

		public HidePopupInstruction(Popup aPopup) {
			_Popup = aPopup;
		}

		public override void Play() {
			FakeUser.HidePopup(_Popup);
		}
	}

	public class KeyClickInstruction : Instruction {
		private KeyValueCollection _KeyValues;

		public KeyClickInstruction(params KeyValue[] aKeyValues) {
			_KeyValues = new KeyValueCollection();
			foreach (KeyValue keyValue in aKeyValues) {
				_KeyValues.Add(keyValue);
			}
		}

		/// <summary>
		/// Presses the keys in the given order and releases them in reverse; (Ctrl, S) gives Ctrl
		/// down, S down, S up, Ctrl up.
		/// </summary>
		public override void Play() {
			foreach (KeyValue keyValue in _KeyValues) {
				FakeUser.KeyDown(keyValue);
			}
			for (int i = _KeyValues.Count - 1; i > -1; i--) {
				KeyValue keyValue = (KeyValue) _KeyValues[i];
				FakeUser.KeyUp(keyValue);
			}
		}
	}

	public class KeyDownInstruction : Instruction {
		private KeyValueCollection _KeyValues;

		public KeyDownInstruction(params KeyValue[] aKeyValues) {
			_KeyValues = new KeyValueCollection();
			foreach (KeyValue keyValue in aKeyValues) {
				_KeyValues.Add(keyValue);
			}
		}

		public override void Play() {
			foreach (KeyValue keyValue in _KeyValues) {
				FakeUser.KeyDown(keyValue);
			}
		}
	}

	public class KeyUpInstruction : Instruction {
		private KeyValueCollection _KeyValues;

		public KeyUpInstruction(params KeyValue[] aKeyValues) {
			_KeyValues = new KeyValueCollection();
			foreach (KeyValue keyValue in aKeyValues) {
				_KeyValues.Add(keyValue);
			}
		}

		public override void Play() {
			foreach (KeyValue keyValue in _KeyValues) {
				FakeUser.KeyUp(keyValue);
			}
		}
	}

	public class LeftInstruction : Instruction {
		public LeftInstruction() {
		}

		public override void Play() {
			FakeUser.KeyDown(KeyValue.LeftArrow);
			FakeUser.KeyUp(KeyValue.LeftArrow);
		}
	}

	public class LeftMouseClickInstruction : Instruction {
		private Point _Point;
		private Control _Control;

		public LeftMouseClickInstruction(Point aPoint) {
			_Point = aPoint;
		}

		public LeftMouseClickInstruction(Control aControl) {
			_Control = aControl;
		}

		/// <summary>
		/// Measures the trigger's control once, the same way the Control constructors of the other
		/// instructions do.
		/// </summary>
		public LeftMouseClickInstruction(Trigger aTrigger) {
			_Point = aTrigger.Control.CalculatedBounds.FormScrolledClipped.Location;
			_Point.Offset(
				aTrigger.Control.Bounds.Width / 2,
				aTrigger.Control.Bounds.Height / 2
			);
		}

		/// <summary>
		/// A control given at construction is measured again at each Play, so the click lands where
		/// the control is now.
		/// </summary>
		public override void Play() {
			if (_Control != null) {
				_Point = _Control.CalculatedBounds.FormScrolledClipped.Location;
				_Point.Offset(
					_Control.Bounds.Width / 2,
					_Control.Bounds.Height / 2
				);
			}
			FakeUser.LeftClick(_Point);
		}
	}

	public class LeftMouseDownInstruction : Instruction {
		private Point _Point;

		public LeftMouseDownInstruction(Point aPoint) {
			_Point = aPoint;
		}

		public LeftMouseDownInstruction(Control aControl) {
			_Point = aControl.CalculatedBounds.FormScrolledClipped.Location;
			_Point.Offset(
				aControl.Bounds.Width / 2,
				aControl.Bounds.Height / 2
			);
		}

		public LeftMouseDownInstruction(Trigger aTrigger) {
			_Point = aTrigger.Control.CalculatedBounds.FormScrolledClipped.Location;
			_Point.Offset(
				aTrigger.Control.Bounds.Width / 2,
				aTrigger.Control.Bounds.Height / 2
			);
		}

		public override void Play() {
			FakeUser.LeftMouseDown(_Point);
		}
	}

	public class LeftMouseUpInstruction : Instruction {
		private Point _Point;

		public LeftMouseUpInstruction(Point aPoint) {
			_Point = aPoint;
		}

		public LeftMouseUpInstruction(Control aControl) {
			_Point = aControl.CalculatedBounds.FormScrolledClipped.Location;
			_Point.Offset(
				aControl.Bounds.Width / 2,
				aControl.Bounds.Height / 2
			);
		}

		public LeftMouseUpInstruction(Trigger aTrigger) {
			_Point = aTrigger.Control.CalculatedBounds.FormScrolledClipped.Location;
			_Point.Offset(
				aTrigger.Control.Bounds.Width / 2,
				aTrigger.Control.Bounds.Height / 2
			);
		}

		public override void Play() {
			FakeUser.LeftMouseUp(_Point);
		}
	}
}
