using System;

namespace quavono
{
	/// <summary>
	/// Provides logging for Resize classes.
	/// </summary>
	public sealed class ResizeLog
	{
		// Resize class log calls flag. Value is false.
		// If true, logs calls to Start(), Resize(), End() into the console. Used for debugging.
		public static bool LogCalls = false;

		// Cell strand log calls flag. Value is false.
		// If true, logs calls to Start(), Squeeze(), End(), BeforeSqueeze(), AfterSqueeze() into the console. Used for debugging.
		public static bool LogCellStrandCalls = false;

		// constructors -----------------------------------------------------
		// Do not allow instances to be created. Access via static methods, ResizeLog.XXX()
		private ResizeLog()
		{
		}

		// methods ----------------------------------------------------------
		public static void Start(object aCaller)
		{
			// Each method writes only when its flag is on, so calls cost little when tracing is
			// off.
			if (LogCalls)
			{
				// Start() is performed, log its trace.
				Console.WriteLine(string.Format("Resize.Start(): Caller {0}", aCaller.GetType().Name));
			}
		}

		public static void Resize(object aCaller, int aWidthDelta, int aHeightDelta)
		{
			if (LogCalls)
			{
				// Resize() is performed, log its trace.
				Console.WriteLine(string.Format("Resize.Resize(): Caller {0}, WidthDelta {1}, HeightDelta {2}"
					, aCaller.GetType().Name, aWidthDelta, aHeightDelta));
			}
		}

		public static void End(object aCaller)
		{
			if (LogCalls)
			{
				// End() is performed, log its trace.
				Console.WriteLine(string.Format("Resize.End(): Caller {0}", aCaller.GetType().Name));
			}
		}

		/// <summary>
		/// The overloads with a sequence number trace cell strands and follow LogCellStrandCalls,
		/// not LogCalls.
		/// </summary>
		public static void Start( object aCaller
			, int aSequenceNumber
			)
		{
			if (LogCellStrandCalls)
			{
				// Start() is performed, log its trace.
				Console.WriteLine(string.Format("Resize.Start(): Caller {0}, SequenceNumber {1}", aCaller.GetType().Name, aSequenceNumber));
			}
		}

		public static void Squeeze( object aCaller
			, int aSequenceNumber
			, int aDelta
			)
		{
			if (LogCellStrandCalls)
			{
				// Squeeze() is performed, log its trace.
				Console.WriteLine(string.Format("Resize.Squeeze(): Caller {0}, SequenceNumber {1}, Delta {2}"
					, aCaller.GetType().Name, aSequenceNumber, aDelta));
			}
		}

		public static void End( object aCaller
			, int aSequenceNumber
			)
		{
			if (LogCellStrandCalls)
			{
				// End() is performed, log its trace.
				Console.WriteLine(string.Format("Resize.End(): Caller {0}, SequenceNumber {1}", aCaller.GetType().Name, aSequenceNumber));
			}
		}

		/// <summary>
		/// Takes the cell type rather than an instance, so the trace names the kind of cell being
		/// squeezed.
		/// </summary>
		public static void BeforeSqueeze( Type aCellType
			, AtomDimension aDimension
			, int aSequenceNumber
			, int aDelta
			)
		{
			if (LogCellStrandCalls)
			{
				// Squeeze() is about to be performed, log its trace.
				Console.WriteLine(string.Format("Resize.BeforeSqueeze(): Cell {0}, Dim {1}, SQ {2}, Delta {3}"
					, aCellType, aDimension, aSequenceNumber, aDelta));
			}
		}

		public static void AfterSqueeze( Type aCellType
			, AtomDimension aDimension
			, int aSequenceNumber
			, int aDelta
			)
		{
			if (LogCellStrandCalls)
			{
				// Squeeze() is performed, log its trace.
				Console.WriteLine(string.Format("Resize.AfterSqueeze(): Cell {0}, Dim {1}, SQ {2}, Delta {3}"
					, aCellType, aDimension, aSequenceNumber, aDelta));
			}
		}
	}
}
