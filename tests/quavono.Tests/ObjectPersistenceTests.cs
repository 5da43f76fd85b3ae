/*
 * Round-trips a small report graph through ObjectPersistence in the Soap and Binary formats,
 * checks the PlainText output line by line, and checks that a binary stream holding a
 * StringBuilder is refused on read. The report holds one MatchEntry twice, once inside the log and
 * once as Worst, so the tests also cover shared references.
 */
using System;
using System.IO;
using Xunit;

namespace quavono.Tests
{
	public class ObjectPersistenceTests
	{
		// A program's report: a match log and, beside it, the entry that failed.
		[Serializable]
		private class Report
		{
			public string Title;
			public SortOrder Order;
			public MatchLog Log;
			public MatchEntry Worst;
		}

		private static Report Build()
		{
			Report lReport = new Report();
			lReport.Title = "weekly";
			lReport.Order = SortOrder.Descending;
			lReport.Log = new MatchLog();
			lReport.Log.Start("Basket", lReport);
			lReport.Log.ValueMatch("Owner", lReport, lReport, "Ann", "Ann", typeof(string));
			lReport.Log.ValueMismatch("Count", lReport, lReport, 5, 6, typeof(int));
			lReport.Log.Complete("Basket", lReport);
			// Start, ValueMatch, ValueMismatch and Complete add entries 0 to 3, so index 2 is the
			// mismatch.
			lReport.Worst = lReport.Log.Entries[2];
			return lReport;
		}

		[Fact]
		public void GraphReadsBackFromSoapAndBinaryWithItsSharedReferenceAndPlainTextWritesIt()
		{
			foreach (PersistenceFormat lFormat in new PersistenceFormat[] { PersistenceFormat.Soap, PersistenceFormat.Binary })
			{
				MemoryStream lStream = new MemoryStream();
				ObjectPersistence.Write(Build(), lStream, lFormat);
				// The stream is rewound so reading starts at the first written byte.
				lStream.Position = 0;
				Report lRead = (Report)ObjectPersistence.Read(lStream, lFormat);

				Assert.Equal("weekly", lRead.Title);
				Assert.Equal(SortOrder.Descending, lRead.Order);
				Assert.Equal(4, lRead.Log.Entries.Count);
				Assert.Equal("Owner: Ann", lRead.Log.Entries[1].Summary);
				// Same, not Equal: the shared entry must come back as one object.
				Assert.Same(lRead.Log.Entries[2], lRead.Worst);
				Assert.Equal("Count: 5 does not match 6", lRead.Worst.Summary);
			}

			MemoryStream lText = new MemoryStream();
			ObjectPersistence.Write(Build(), lText, PersistenceFormat.PlainText);
			string[] lLines = System.Text.Encoding.UTF8.GetString(lText.ToArray()).Split('\n');
			Assert.Equal(typeof(Report).FullName, lLines[0].Trim());
			Assert.Contains("  Title = weekly", lLines[2]);
			// The shared entry is written once, under the log.
			Assert.Single(Array.FindAll(lLines, delegate(string aLine) { return aLine.Trim() == "_Summary = Count: 5 does not match 6"; }));
		}

		[Fact]
		public void AFileHoldingAFrameworkObjectThatIsNotPlainDataIsNotRead()
		{
			MemoryStream lStream = new MemoryStream();
			ObjectPersistence.Write(new System.Text.StringBuilder("weekly"), lStream, PersistenceFormat.Binary);
			lStream.Position = 0;
			// Writing succeeds; only reading refuses the StringBuilder, and any exception type
			// passes.
			Assert.ThrowsAny<Exception>(() => ObjectPersistence.Read(lStream, PersistenceFormat.Binary));
		}
	}
}
