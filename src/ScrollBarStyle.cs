/*
 * Defines the measurements every scroll bar look must supply. Subclasses override the protected
 * getters, and read-only public properties forward to them, so callers can read the values but
 * never set them. Clone makes a new instance of the runtime type through Activator.CreateInstance,
 * which needs a public parameterless constructor. VerticalScrollBar and its thumb keep clones made
 * this way.
 */
using System;

namespace quavono
{
	public abstract class ScrollBarStyle
	{
		protected abstract int GetRunnerThickness();
		protected abstract int GetRunnerAccentThickness();

		protected abstract int GetStopThickness();
		protected abstract int GetStopLength();

		protected abstract int GetArrowThickness();
		protected abstract int GetArrowLength();

		protected abstract int GetArrowButtonLength();
		protected abstract int GetArrowButtonThickness();

		protected abstract int GetThumbThickness();
		protected abstract int GetThumbLengthAccentThickness();

		protected abstract int GetBumperThickness();
		protected abstract int GetBumperLength();

		protected abstract int GetScrollBarThickness();

		protected abstract int GetMinimumThumbLength();

		protected abstract int GetBorderThickness();

		public ScrollBarStyle Clone()
		{
			// The clone is built from the type alone and copies nothing from this instance, so it
			// equals the original only while subclasses return constants, as the shown ones do.
			return (ScrollBarStyle)Activator.CreateInstance(GetType());
		}

		public int RunnerThickness { get { return GetRunnerThickness(); } }
		public int RunnerAccentThickness { get { return GetRunnerAccentThickness(); } }

		public int StopThickness { get { return GetStopThickness(); } }
		public int StopLength { get { return GetStopLength(); } }

		public int ArrowLength { get { return GetArrowLength(); } }
		public int ArrowThickness { get { return GetArrowThickness(); } }

		public int ArrowButtonLength { get { return GetArrowButtonLength(); } }
		public int ArrowButtonThickness { get { return GetArrowButtonThickness(); } }

		public int ThumbThickness { get { return GetThumbThickness(); } }
		public int ThumbLengthAccentThickness { get { return GetThumbLengthAccentThickness(); } }

		public int BumperThickness { get { return GetBumperThickness(); } }
		public int BumperLength { get { return GetBumperLength(); } }

		public int ScrollBarThickness { get { return GetScrollBarThickness(); } }

		public int MinimumThumbLength { get { return GetMinimumThumbLength(); } }

		public int BorderThickness { get { return GetBorderThickness(); } }
	}
}
