/*
 * Checks how MatchMaker compares object graphs through registered match sticks, and the indented
 * entries those sticks write to a MatchLog. A static constructor registers the sticks per type.
 * Basket gets an owner stick and a fruit stick that recurses into MatchMaker.Match, and Fruit gets
 * a count stick. Entries flattens the log so each test can compare it as one string.
 */
using System;
using Xunit;

namespace quavono.Tests
{
	public class MatchMakerTests
	{
		private class Fruit
		{
			public int Count;
		}

		private class Basket
		{
			public string Owner;
			public Fruit Fruit = new Fruit();
		}

		// The program's match sticks: one per field, and one that matches the embedded fruit.
		private class OwnerMatchStick : PropertyValueMatchStick
		{
			public override Type PropertyValueType { get { return typeof(string); } }

			protected override bool InternalMatches()
			{
				return Log("Owner", ((Basket)Object1).Owner, ((Basket)Object2).Owner, this);
			}

			/// <summary>
			/// Compares with Equals on the first value and records a match or mismatch entry named
			/// aName, typed by the first value's runtime type; the count stick reuses this helper.
			/// </summary>
			public static bool Log(string aName, object aValue1, object aValue2, MatchStick aStick)
			{
				bool lMatches = aValue1.Equals(aValue2);
				if (lMatches) aStick.MatchLog.ValueMatch(aName, aStick.Object1, aStick.Object2, aValue1, aValue2, aValue1.GetType());
				else aStick.MatchLog.ValueMismatch(aName, aStick.Object1, aStick.Object2, aValue1, aValue2, aValue1.GetType());
				return lMatches;
			}
		}

		private class CountMatchStick : PropertyValueMatchStick
		{
			public override Type PropertyValueType { get { return typeof(int); } }

			protected override bool InternalMatches()
			{
				return OwnerMatchStick.Log("Count", ((Fruit)Object1).Count, ((Fruit)Object2).Count, this);
			}
		}

		private class FruitMatchStick : MatchStick
		{
			protected override bool InternalMatches()
			{
				// Recursing through MatchMaker.Match with the same MatchLog nests the fruit's
				// entries one indent deeper, between the fruit's own start and complete entries.
				return MatchMaker.Match("Fruit", ((Basket)Object1).Fruit, ((Basket)Object2).Fruit, MatchLog);
			}
		}

		/// <summary>
		/// Runs once before any test in the class uses these types; the expected logs list Owner
		/// before Fruit, the order they are registered here.
		/// </summary>
		static MatchMakerTests()
		{
			MatchboxRegistry.Register(typeof(Basket), typeof(OwnerMatchStick));
			MatchboxRegistry.Register(typeof(Basket), typeof(FruitMatchStick));
			MatchboxRegistry.Register(typeof(Fruit), typeof(CountMatchStick));
		}

		private static Basket Make(string aOwner, int aCount)
		{
			Basket lBasket = new Basket();
			lBasket.Owner = aOwner;
			lBasket.Fruit.Count = aCount;
			return lBasket;
		}

		private static string Entries(MatchLog aLog)
		{
			string lEntries = "";
			foreach (MatchEntry lEntry in aLog.Entries)
				lEntries += lEntry.Indent + (lEntry.Status == MatchEntryStatus.Fail ? "!" : " ") + lEntry.Summary + "|";
			return lEntries;
		}

		[Fact]
		public void EqualGraphsMatchAndAChangedFieldIsReportedInTheLog()
		{
			Assert.True(MatchMaker.Match(Make("Ann", 5), Make("Ann", 5)));
			MatchLog lLog = new MatchLog();
			Assert.True(MatchMaker.Match(Make("Ann", 5), Make("Ann", 5), lLog));
			// Start and complete entries bracket each level: Basket at 0, its Owner and Fruit at
			// 1, and Count at 2.
			Assert.Equal("0 Basket|1 Owner: Ann|1 Fruit|2 Count: 5|1 Fruit|0 Basket|", Entries(lLog));

			// The embedded fruit differs: the mismatch is logged inside its start and complete.
			lLog = new MatchLog();
			Assert.False(MatchMaker.Match(Make("Ann", 5), Make("Ann", 6), lLog));
			Assert.Equal("0 Basket|1 Owner: Ann|1 Fruit|2!Count: 5 does not match 6|1 Fruit|0 Basket|", Entries(lLog));
			// A different type fails before any stick runs.
			lLog = new MatchLog();
			Assert.False(MatchMaker.Match(Make("Ann", 5), new Fruit(), lLog));
			Assert.Equal("0 Basket|1!Basket does not match Fruit|0 Basket|", Entries(lLog));
		}
	}
}
