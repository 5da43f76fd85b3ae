using System.Collections;
using System.Threading;
using Xunit;

namespace quavono.Tests
{
	public class TaskTests
	{
		private class RowsModel : ListViewModel
		{
			public ArrayList Rows = ArrayList.Synchronized(new ArrayList());

			public override IList GetRows() { return Rows; }
			public override IList GetRowValues(object aRow) { return (IList)aRow; }
		}

		[Fact]
		public void PerformedTasksRunOnThePoolOneAtATimeAndABlockedTaskDropsWork()
		{
			RowsModel lModel = new RowsModel();
			int lTestThread = Thread.CurrentThread.ManagedThreadId;
			int lInside = 0;
			bool lOverlapped = false;
			bool lOnTestThread = false;
			int lCompletes = 0;
			InitializeListViewTask lTask = new InitializeListViewTask(delegate(ListViewModel aModel) {
				if (Interlocked.Increment(ref lInside) > 1) lOverlapped = true;
				lOnTestThread |= Thread.CurrentThread.ManagedThreadId == lTestThread;
				Thread.Sleep(100);
				((RowsModel)aModel).Rows.Add(new object[] { "row" });
				Interlocked.Decrement(ref lInside);
			});
			lTask.Complete += delegate { Interlocked.Increment(ref lCompletes); };

			// Three runs queued at once: the task's baton passes from one pool thread to the next.
			lTask.Perform(lModel);
			lTask.Perform(lModel);
			lTask.Perform(lModel);
			lTask.Wait();
			Assert.Equal(3, lModel.Rows.Count);
			Assert.False(lOverlapped);
			Assert.False(lOnTestThread);
			Assert.True(lCompletes >= 1);

			// An idle task blocks at once, and drops work performed while blocked.
			Assert.True(lTask.Block());
			lTask.Perform(lModel);
			lTask.Wait();
			Assert.Equal(3, lModel.Rows.Count);
			lTask.UnBlock();
			lTask.Perform(lModel);
			lTask.Wait();
			Assert.Equal(4, lModel.Rows.Count);
		}

		[Fact]
		public void ABatonTakenOnOneThreadWaitsForItsReturnOnAnother()
		{
			ThreadingBaton lBaton = new ThreadingBaton();
			lBaton.Take();
			ManualResetEvent lTaken = new ManualResetEvent(false);
			Thread lThread = new Thread(delegate() {
				lBaton.Take();
				lTaken.Set();
				Thread.Sleep(100);
				lBaton.Return();
			});
			lThread.Start();
			Assert.False(lTaken.WaitOne(200));
			lBaton.Return();
			Assert.True(lTaken.WaitOne(2000));
			// Block waits while the other thread still holds the baton, then leaves it free.
			lBaton.Block();
			Assert.False(lBaton.Blocked);
			lThread.Join();
		}
	}
}
