/*
 * Static entry point that compares two objects. Each overload asks MatchboxRegistry for a Matchbox
 * built from the first object's runtime type and hands it both objects and a log. A null first
 * object throws NullReferenceException.
 */
using System;

namespace quavono
{
	/// <summary>
	/// Provides services for match making, such as match(), create, etc.
	/// </summary>
	public sealed class MatchMaker
	{
		private static Type _PropertyValueTypeFilter;
				
		#region Constructors
		private MatchMaker()
		{
			// prevents instantiation
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// Uses a fresh log that the caller never sees, so only the boolean result comes back.
		/// </summary>
		public static bool Match(object aObject1, object aObject2)
		{
			MatchLog MatchLog = new MatchLog();
			Matchbox Matchbox = MatchboxRegistry.CreateMatchbox(aObject1.GetType());
			return Matchbox.Matches(aObject1, aObject2, MatchLog);
		}
		public static bool Match(object aObject1, object aObject2, MatchLog aMatchLog)
		{
			Matchbox Matchbox = MatchboxRegistry.CreateMatchbox(aObject1.GetType());
			return Matchbox.Matches(aObject1, aObject2, aMatchLog);
		}
		public static bool Match(string aPropertyName, object aObject1, object aObject2, MatchLog aMatchLog)
		{
			Matchbox Matchbox = MatchboxRegistry.CreateMatchbox(aObject1.GetType());
			return Matchbox.Matches(aPropertyName, aObject1, aObject2, aMatchLog);
		}
		/// <summary>
		/// The filter applies only during this call and is cleared afterwards, also when
		/// matching throws.
		/// </summary>
		public static bool Match(object aObject1, object aObject2, MatchLog aMatchLog, Type aPropertyValueTypeFilter)
		{
			// The filter is held in one static field shared by every caller, and is read through
			// PropertyValueTypeFilter while matching runs.
			_PropertyValueTypeFilter = aPropertyValueTypeFilter;
			try
			{
				Matchbox Matchbox = MatchboxRegistry.CreateMatchbox(aObject1.GetType());
				bool Result = Matchbox.Matches(aObject1, aObject2, aMatchLog);
				return Result;
			}
			finally
			{
				_PropertyValueTypeFilter = null;
			}
		}
		
		/// <summary>
		/// Null outside the filtered Match overload.
		/// </summary>
		public static Type PropertyValueTypeFilter
		{
			get
			{
				return _PropertyValueTypeFilter;
			}
		}
		#endregion
	}
}
