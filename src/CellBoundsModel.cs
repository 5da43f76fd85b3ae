/*
 * Shared layout state that holds the squeeze and collapse cores and relays the end of a form
 * resize to registered listeners.
 */
namespace quavono
{
	using System;

	public class CellBoundsModel
	{
		private IFormResizeCompleteCollection _FormResizeListeners;

		private SqueezeCore _Core;
		private CollapseCore _CollapseCore;
		private bool _FormResizing;

		public CellBoundsModel()
		{
			_FormResizeListeners = new IFormResizeCompleteCollection();
			_Core = new SqueezeCore();
			_CollapseCore = new CollapseCore();
		}

		/// <summary>
		/// Calls Complete on each listener in the order added. It does not change FormResizing
		/// itself.
		/// </summary>
		public void FormResizeComplete()
		{
			foreach (IFormResizeComplete r in _FormResizeListeners)
				r.Complete();
		}

		public void Add(IFormResizeComplete aIFormResizeComplete)
		{
			_FormResizeListeners.Add(aIFormResizeComplete);
		}

		public void Remove(IFormResizeComplete aIFormResizeComplete)
		{
			_FormResizeListeners.Remove(aIFormResizeComplete);
		}

		#region Properties
		public SqueezeCore Core
		{
			get {return _Core;}
		}

		public CollapseCore CollapseCore
		{
			get {return _CollapseCore;}
		}

		/// <summary>
		/// The setter throws when given the value it already holds. Callers must therefore
		/// alternate between true and false, for example setting true when a resize starts and
		/// false when it ends.
		/// </summary>
		public bool FormResizing
		{
			get {return _FormResizing;}
			set 
			{
				if (value == _FormResizing)
					throw new System.Exception(this.GetType().FullName + string.Format(".set_FormResizing(): _FormResizing already set to {0}", value));
				_FormResizing = value;
			}
		}
		#endregion

	}
}
