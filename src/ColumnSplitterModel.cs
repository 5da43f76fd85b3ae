/*
 * Coordinates one column drag at a time among registered splitters. AddListener sorts objects into
 * secondaries (ISecondaryColumnWidener) or primary listeners (objects that are both widener and
 * shifter). Initialize records the active splitter and, comparing column indices, makes the
 * listener on the dragged column a widener and listeners on later columns shifters; earlier
 * columns take no part. Start, Widen, End and Cancel then broadcast to shifters, wideners and
 * secondaries in that order, and Finalize clears the per-drag state. Splitting is true from
 * Initialize until Finalize.
 */
using System;

namespace quavono
{
	public class ColumnSplitterModel
	{
		/// <summary>
		/// Only stored and exposed through Splitters; ColumnSplitterStack edits it through that
		/// property.
		/// </summary>
		private ColumnSplitterCollection _Splitters;
		/// <summary>
		/// Untyped list; AddListener admits only objects implementing both IColumnWidener and
		/// IColumnShifter, which the casts in Initialize rely on.
		/// </summary>
		private System.Collections.ArrayList _Listeners;
		/// <summary>
		/// This and _Shifters are rebuilt on each Initialize and emptied by Finalize.
		/// </summary>
		private IColumnWidenerCollection _Wideners;
		private IColumnShifterCollection _Shifters;
		/// <summary>
		/// Secondaries persist across drags and receive every phase of every drag, whatever column
		/// is being dragged.
		/// </summary>
		private ISecondaryColumnWidenerCollection _Secondaries;
		private ColumnSplitter _ActiveSplitter;
		private InitializedDelegate _InitializedDelegate;
		private FinalizedDelegate _FinalizedDelegate;

		public ColumnSplitterModel(ColumnSplitterCollection aSplitters)
		{
			_Splitters = aSplitters;
			_Listeners = new System.Collections.ArrayList();
			_Wideners = new IColumnWidenerCollection();
			_Shifters = new IColumnShifterCollection();
			_Secondaries = new ISecondaryColumnWidenerCollection();
		}

		/// <summary>
		/// Throws if the drag column has index -1, and likewise for any listener whose column has
		/// index -1.
		/// </summary>
		public void Initialize(ColumnSplitter aColumnSplitter)
		{
			_ActiveSplitter = aColumnSplitter;
			int index = aColumnSplitter.DragColumn.Index;
			if (index == -1)
			{
				throw new Exception("" + GetType().FullName + String.Format(".Initialize(): Column {0} not found .", aColumnSplitter.GetType()));
			}

			// Raised before listeners are sorted, so a handler that adds or removes listeners
			// changes who takes part in this drag.
			TriggerInitialized();

			_Wideners.Clear();
			_Shifters.Clear();
			foreach (object listener in _Listeners)
			{
				IColumnWidener widener = (IColumnWidener)listener;
				int wideningIndex = widener.Column.Index;
				if (wideningIndex == -1)
				{
					throw new Exception("" + GetType().FullName + String.Format(".Initialize(): ColumnSplitter {0} not found.", listener.GetType()));
				}
				// Example: dragging column 2, the listener on column 2 widens, one on column 4
				// shifts, and one on column 1 is left alone.
				if (wideningIndex == index)
				{
					_Wideners.Add((IColumnWidener)listener);
				}
				else if (wideningIndex > index)
				{
					_Shifters.Add((IColumnShifter)listener);
				}
			}
		}

		/// <summary>
		/// Shifters start before wideners, so both record their positions before anything moves.
		/// </summary>
		public void Start()
		{
			foreach (IColumnShifter shifter in _Shifters)
			{
				shifter.Start();
			}
			foreach (IColumnWidener widener in _Wideners)
			{
				widener.Start();
			}
			foreach (ISecondaryColumnWidener secondary in _Secondaries)
			{
				secondary.Start();
			}
		}

		/// <summary>
		/// The same delta reaches every participant, so shifted splitters move by exactly what the
		/// dragged column grows.
		/// </summary>
		public void Widen(int aDeltaX)
		{
			foreach (IColumnShifter shifter in _Shifters)
			{
				shifter.Shift(aDeltaX);
			}
			foreach (IColumnWidener widener in _Wideners)
			{
				widener.Widen(aDeltaX);
			}
			foreach (ISecondaryColumnWidener secondary in _Secondaries)
			{
				secondary.Widen(aDeltaX);
			}
		}

		public void End()
		{
			foreach (IColumnShifter shifter in _Shifters)
			{
				shifter.End();
			}
			foreach (IColumnWidener widener in _Wideners)
			{
				widener.End();
			}
			foreach (ISecondaryColumnWidener secondary in _Secondaries)
			{
				secondary.End();
			}
		}

		public void Cancel()
		{
			foreach (IColumnShifter shifter in _Shifters)
			{
				shifter.Cancel();
			}
			foreach (IColumnWidener widener in _Wideners)
			{
				widener.Cancel();
			}
			foreach (ISecondaryColumnWidener secondary in _Secondaries)
			{
				secondary.Cancel();
			}
		}

		/// <summary>
		/// Resets Splitting to false before Finalized is raised, so handlers already see the drag
		/// as over.
		/// </summary>
		public void Finalize(ColumnSplitter aColumnSplitter)
		{
			_ActiveSplitter = null;
			_Wideners.Clear();
			_Shifters.Clear();
			TriggerFinalized();
		}

		public void AddListener(object aListener)
		{
			// The secondary test comes first, so an object implementing all three interfaces is
			// only ever treated as a secondary.
			if (aListener is ISecondaryColumnWidener)
			{
				if (_Secondaries.Contains((ISecondaryColumnWidener)aListener))
				{
					throw new Exception("" + GetType().FullName + String.Format(".AddListener(): {0} already in list", aListener.GetType()));
				}
				_Secondaries.Add((ISecondaryColumnWidener)aListener);
			}
			else if (aListener is IColumnShifter && aListener is IColumnWidener)
			{
				if (_Listeners.Contains(aListener))
				{
					throw new Exception("" + GetType().FullName + String.Format(".AddListener(): {0} already in list", aListener.GetType()));
				}
				_Listeners.Add(aListener);
			}
			else
			{
				// Anything that is neither a secondary nor both widener and shifter is rejected.
				throw new Exception("" + GetType().FullName + String.Format(".AddListener(): {0} not {1} and {2} or {3}.", aListener.GetType(), typeof(IColumnWidener).Name, typeof(IColumnShifter).Name, typeof(ISecondaryColumnWidener).Name));
			}
		}

		/// <summary>
		/// Throws when a matching object is not registered; objects of neither kind are ignored
		/// without error.
		/// </summary>
		public void RemoveListener(object aListener)
		{
			if (aListener is ISecondaryColumnWidener)
			{
				if (!_Secondaries.Contains((ISecondaryColumnWidener)aListener))
				{
					throw new Exception("" + GetType().FullName + String.Format(".RemoveListener(): {0} already in list", aListener.GetType()));
				}
				_Secondaries.Remove((ISecondaryColumnWidener)aListener);
			}
			else if (aListener is IColumnShifter && aListener is IColumnWidener)
			{
				if (!_Listeners.Contains(aListener))
				{
					throw new Exception("" + GetType().FullName + String.Format(".RemoveListener(): {0} already in list", aListener.GetType()));
				}
				_Listeners.Remove(aListener);
			}
		}

		public ColumnSplitter ActiveSplitter
		{
			get
			{
				return _ActiveSplitter;
			}
		}

		public ColumnSplitterCollection Splitters
		{
			get
			{
				return _Splitters;
			}
		}

		public bool Splitting
		{
			get
			{
				return _ActiveSplitter != null;
			}
		}

		public event InitializedDelegate Initialized
		{
			add
			{
				_InitializedDelegate = (InitializedDelegate)Delegator.Add(_InitializedDelegate, value);
			}
			remove
			{
				_InitializedDelegate = (InitializedDelegate)Delegator.Remove(_InitializedDelegate, value);
			}
		}

		private void TriggerInitialized()
		{
			if (_InitializedDelegate != null)
			{
				_InitializedDelegate();
			}
		}

		public event FinalizedDelegate Finalized
		{
			add
			{
				_FinalizedDelegate = (FinalizedDelegate)Delegator.Add(_FinalizedDelegate, value);
			}
			remove
			{
				_FinalizedDelegate = (FinalizedDelegate)Delegator.Remove(_FinalizedDelegate, value);
			}
		}

		private void TriggerFinalized()
		{
			if (_FinalizedDelegate != null)
			{
				_FinalizedDelegate();
			}
		}
	}

	/// <summary>
	/// Typed wrapper over the inner list; these collections do no duplicate or presence checks
	/// themselves.
	/// </summary>
	public class IColumnShifterCollection : System.Collections.CollectionBase
	{
		public IColumnShifter this[int aIndex]
		{
			get
			{
				return (IColumnShifter)(InnerList[aIndex]);
			}
		}

		public void Add(IColumnShifter aListener)
		{
			InnerList.Add(aListener);
		}

		public bool Contains(IColumnShifter aIColumnShifter)
		{
			return InnerList.Contains(aIColumnShifter);
		}

		public void Remove(IColumnShifter aListener)
		{
			InnerList.Remove(aListener);
		}

	}

	public class IColumnWidenerCollection : System.Collections.CollectionBase
	{
		public IColumnWidener this[int aIndex]
		{
			get
			{
				return (IColumnWidener)(InnerList[aIndex]);
			}
		}

		public void Add(IColumnWidener aListener)
		{
			InnerList.Add(aListener);
		}

		public bool Contains(IColumnWidener aIColumnWidener)
		{
			return InnerList.Contains(aIColumnWidener);
		}

		public void Remove(IColumnWidener aListener)
		{
			InnerList.Remove(aListener);
		}
	}

	public class ISecondaryColumnWidenerCollection : System.Collections.CollectionBase
	{
		public ISecondaryColumnWidener this[int aIndex]
		{
			get
			{
				return (ISecondaryColumnWidener)(InnerList[aIndex]);
			}
		}

		public void Add(ISecondaryColumnWidener aListener)
		{
			InnerList.Add(aListener);
		}

		public bool Contains(ISecondaryColumnWidener aISecondaryColumnWidener)
		{
			return InnerList.Contains(aISecondaryColumnWidener);
		}

		public void Remove(ISecondaryColumnWidener aListener)
		{
			InnerList.Remove(aListener);
		}
	}
}
