/*
 * A task that casts its state to ListViewModel and passes it to the callback given at
 * construction; other state types throw InvalidCastException.
 */
namespace quavono
{
	public class InitializeListViewTask : Task
	{
		private InitializeListViewDelegate _InitializeCallback;

		public InitializeListViewTask(InitializeListViewDelegate aInitializeCallback)
		{
			_InitializeCallback = aInitializeCallback;
		}

		protected override void DoTask(object aState)
		{
			ListViewModel listViewModel = (ListViewModel)aState;
			_InitializeCallback(listViewModel);
		}
	}
}
