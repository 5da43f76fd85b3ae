namespace quavono
{
	using System.Drawing;

	/// <summary>
	/// A window size/move loop: the first size change starts a resize cycle and every change
	/// resizes by its delta; End closes the cycle, clears Moving, copies the final window
	/// geometry into the Bounds and raises Complete.
	/// </summary>
	public class SizeMoveMode
	{
		private FormAdapter _FormAdapter;
		private bool _Resizing;

		private ModeCompleteDelegate _CompleteDelegate;

		public SizeMoveMode(FormAdapter aFormAdapter)
		{
			_FormAdapter = aFormAdapter;
		}

		public void Resize(Size aDelta)
		{
			if (!_Resizing)
			{
				_FormAdapter.StartResize();
				_Resizing = true;
			}
			_FormAdapter.DoResize(aDelta.Width, aDelta.Height);
		}

		public void End()
		{
			if (_Resizing)
			{
				_FormAdapter.EndResize();
			}
			_FormAdapter.Moving = false;
			// Moves during the loop were not copied into the Bounds (FormAdapter skips them while
			// a mode runs), so the final geometry is taken here.
			_FormAdapter.ResyncBounds();
			TriggerComplete();
		}

		private void TriggerComplete()
		{
			if (_CompleteDelegate != null)
			{
				_CompleteDelegate();
			}
		}

		public event ModeCompleteDelegate Complete
		{
			add
			{
				_CompleteDelegate = (ModeCompleteDelegate)Delegator.Add(_CompleteDelegate, value);
			}
			remove
			{
				_CompleteDelegate = (ModeCompleteDelegate)Delegator.Remove(_CompleteDelegate, value);
			}
		}
	}
}
