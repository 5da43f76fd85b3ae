/*
 * Base class for a matcher of one property. Matches stores the two objects, and optionally a log
 * and a type filter, in fields. It then runs the subclass's InternalMatches, clears those fields
 * and returns the result. Subclasses read their inputs through the properties, which hold values
 * only while InternalMatches runs.
 */
using System;

namespace quavono
{
	/// <summary>
	/// Matches a single property of an object.
	/// </summary>
	public abstract class MatchStick
	{
		private object _Object1;
		private object _Object2;
		private MatchLog _MatchLog;
		private Type _PropertyValueTypeFilter;
		protected abstract bool InternalMatches();
		
		public MatchStick()
		{
		}
			
		/// <summary>
		/// Cuts the runtime type name at the first "MatchStick", so a class named StringMatchStick
		/// yields "String".
		/// </summary>
		protected string GetName()
		{
			string Name = base.GetType().Name;
			int Index = Name.IndexOf("MatchStick");
			if (Index != -1) Name = Name.Substring(0, Index);
			return Name;
		}
		
		/// <summary>
		/// This overload leaves MatchLog and PropertyValueTypeFilter untouched.
		/// </summary>
		public bool Matches(object aObject1, object aObject2)
		{
			_Object1 = aObject1;
			_Object2 = aObject2;
			bool Result = InternalMatches();
			_Object1 = null;
			_Object2 = null;
			return Result;
		}
		public bool Matches(object aObject1, object aObject2, MatchLog aMatchLog)
		{
			_Object1 = aObject1;
			_Object2 = aObject2;
			_MatchLog = aMatchLog;
			bool Result = InternalMatches();
			_Object1 = null;
			_Object2 = null;
			_MatchLog = null;
			return Result;
		}
		public bool Matches(object aObject1, object aObject2, MatchLog aMatchLog, Type aPropertyValueTypeFilter)
		{
			_Object1 = aObject1;
			_Object2 = aObject2;
			_MatchLog = aMatchLog;
			_PropertyValueTypeFilter = aPropertyValueTypeFilter;
			bool Result = InternalMatches();
			_Object1 = null;
			_Object2 = null;
			_MatchLog = null;
			_PropertyValueTypeFilter = null;
			return Result;
		}
		
		public object Object1
		{
			get
			{
				return _Object1;
			}
		}
		public object Object2
		{
			get
			{
				return _Object2;
			}
		}
		public MatchLog MatchLog
		{
			get
			{
				return _MatchLog;
			}
		}
		public Type PropertyValueTypeFilter
		{
			get
			{
				return _PropertyValueTypeFilter;
			}
		}
	}
}
