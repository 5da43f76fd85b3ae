/*
 * Records one step of an object comparison as a log entry: a summary text, a pass or fail status,
 * an indent level, a highlight flag and an owner object. Subclasses compose the summary, and where
 * needed the status, in their constructors through the protected setters. They cover a type
 * mismatch, a compared property value, and the start and completion of a nested comparison.
 * Serialization streams only the summary, so the rest of the state comes back at field defaults
 * after deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace quavono
{
	#region MatchEntry
	/// <summary>
	/// Summary description for Entry.
	/// </summary>
	[Serializable()]
	public class MatchEntry : ISerializable
	{
		// Values
		private object _Owner;				// owner of this entry
		private string _Summary;			// description
		private MatchEntryStatus _Status;	// success, failure
		private int _Indent;				// indent level
		private bool _Highlight;			// notify user about this entry
		private Type _PropertyValueType;
				
		/// <summary>
		/// Every entry starts as Pass. The other constructors chain here, and subclasses can change
		/// the status afterwards.
		/// </summary>
		public MatchEntry(object aOwner)
		{
			_Owner = aOwner;
			_Status = MatchEntryStatus.Pass;
		}
		public MatchEntry(object aOwner, string aSummary) : this(aOwner)
		{
			_Summary = aSummary;
		}
		public MatchEntry(object aOwner, string aSummary, MatchEntryStatus aStatus) : this(aOwner, aSummary)
		{
			_Status = aStatus;
		}
		
		/// <summary>
		/// Lets subclasses replace the Pass set by the base constructor.
		/// </summary>
		protected void SetStatus(MatchEntryStatus aStatus)
		{
			_Status = aStatus;
		}
		protected void SetSummary(string aSummary)
		{
			_Summary = aSummary;
		}
		
		/// <summary>
		/// The summary text is also what the collections' duplicate and missing-entry exception
		/// messages show for an entry.
		/// </summary>
		public override string ToString()
		{
			return _Summary;
		}
		
		/// <summary>
		/// Set to true by MatchLog.MarkPropertyValues to flag the entry that holds a property value
		/// of the requested type.
		/// </summary>
		public bool Highlight
		{
			get
			{
				return _Highlight;
			}
			set
			{
				_Highlight = value;
			}
		}
		/// <summary>
		/// Only ValueEntry fills this, in its constructor; MatchLog.MarkPropertyValues compares it
		/// against a requested type.
		/// </summary>
		public Type PropertyValueType
		{
			get
			{
				return _PropertyValueType;
			}
			set
			{
				_PropertyValueType = value;
			}
		}
		/// <summary>
		/// Assigned by MatchLog.Add from its running nesting depth just before the entry is stored.
		/// </summary>
		public int Indent
		{
			get
			{
				return _Indent;
			}
			set
			{
				_Indent = value;
			}
		}
		public object Owner
		{
			get
			{
				return _Owner;
			}
		}
		public string Summary
		{
			get
			{
				return _Summary;
			}
		}
		public MatchEntryStatus Status
		{
			get
			{
				return _Status;
			}
		}
		/// <summary>
		/// Restores only the summary; owner, status, indent, highlight and property value type keep
		/// their field defaults.
		/// </summary>
		protected MatchEntry(SerializationInfo aInfo, StreamingContext aContext)
		{
			_Summary = (string) aInfo.GetValue("_Summary", typeof(string));
		}
		public virtual void GetObjectData(SerializationInfo aInfo, StreamingContext aContext)
		{
			aInfo.AddValue("_Summary", _Summary);
		}
	}
	#endregion
			
	#region TypeMismatchEntry
	[Serializable()]
	public class TypeMismatchEntry : MatchEntry
	{
		/// <summary>
		/// The status is always Fail. The summary uses the types' short names, so Int32 and String
		/// give "Int32 does not match String"; a null type throws NullReferenceException.
		/// </summary>
		public TypeMismatchEntry(object aOwner, Type aType1, Type aType2) : base (aOwner)
		{
			SetStatus(MatchEntryStatus.Fail);
			SetSummary(string.Format("{0} does not match {1}", aType1.Name, aType2.Name));
		}
		
		#region Seialization
		protected TypeMismatchEntry(SerializationInfo aInfo, StreamingContext aContext) : base(aInfo, aContext)
		{
		}
		public override void GetObjectData(SerializationInfo aInfo, StreamingContext aContext)
		{
			base.GetObjectData(aInfo, aContext);
		}
		#endregion
	}
	#endregion
		
	#region ValueEntry
	[Serializable()]
	public class ValueEntry : MatchEntry
	{
		public ValueEntry(object aOwner) : base(aOwner)
		{
		}
		/// <summary>
		/// The first compared object becomes the owner. For Pass the summary shows only the first
		/// value, for example "Width: 10"; any other status shows both, for example "Width: 10 does
		/// not match 12".
		/// </summary>
		public ValueEntry(object aObject1, object aObject2, object aValue1, object aValue2, MatchEntryStatus aStatus, string aPropertyName, Type aPropertyValueType) 
			: base(aObject1)
		{
			_Object1 = aObject1;
			_Object2 = aObject2;
			_Value1 = aValue1;
			_Value2 = aValue2;
			PropertyValueType = aPropertyValueType;
			SetStatus(aStatus);
			if (aStatus == MatchEntryStatus.Pass)
			{
				SetSummary(string.Format(aPropertyName + ": {0}", aValue1));
			}
			else
			{
				SetSummary(string.Format(aPropertyName + ": {0} does not match {1}", aValue1, aValue2));
			}
		}
		
		protected string GetValueName()
		{
			string ValueName = GetType().Name;
			int Location = ValueName.IndexOf("MatchStick");
			if (Location != -1) ValueName = ValueName.Substring(0, Location-1);
			return ValueName;
		}
		
		// Matched objects
		private object _Object1;
		public object Object1
		{
			get
			{
				return _Object1;
			}
		}
		private object _Object2;
		public object Object2
		{
			get
			{
				return _Object2;
			}			
		}
		// Values that do not match
		private object _Value1;
		public object Value1
		{
			get
			{
				return _Value1;
			}
		}
		private object _Value2;
		public object Value2
		{
			get
			{
				return _Value2;
			}
		}
	
		#region Serialization
		protected ValueEntry(SerializationInfo aInfo, StreamingContext aContext) : base(aInfo, aContext)
		{
		}
		public override void GetObjectData(SerializationInfo aInfo, StreamingContext aContext)
		{
			base.GetObjectData(aInfo, aContext);
		}
		#endregion
	}
	#endregion
	
	#region StartEntry
	[Serializable()]
	public class StartEntry : MatchEntry
	{
		// Objects that contain the starting point
		private object _Object1;
		private object _Object2;
		
		/// <summary>
		/// The summary is the owner's IGetMatchName.Name when it implements that interface,
		/// otherwise its runtime type name; a null owner throws NullReferenceException.
		/// </summary>
		public StartEntry(object aOwner, object aObject1, object aObject2) : base(aOwner)
		{
			string PropertyName = string.Empty;
			if (aOwner is IGetMatchName)
			{
				PropertyName = ((IGetMatchName) aOwner).Name;
			}
			else
			{
				PropertyName = aOwner.GetType().Name;
			}
			SetSummary(PropertyName);
			_Object1 = aObject1;
			_Object2 = aObject2;
		}
		/// <summary>
		/// Takes the summary from the given name; Object1 and Object2 stay null with this
		/// constructor.
		/// </summary>
		public StartEntry(string aPropertyName, object aOwner) : base(aOwner)
		{
			SetSummary(string.Format("{0}", aPropertyName));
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
		
		#region Serialization
		protected StartEntry(SerializationInfo aInfo, StreamingContext aContext) : base(aInfo, aContext)
		{
		}
		public override void GetObjectData(SerializationInfo aInfo, StreamingContext aContext)
		{
			base.GetObjectData(aInfo, aContext);
		}
		#endregion	
	}
	#endregion
	
	#region CompleteEntry
	[Serializable()]
	public class CompleteEntry : MatchEntry
	{
		/// <summary>
		/// Builds the summary the same way StartEntry does, but does not keep the two objects.
		/// </summary>
		public CompleteEntry(object aOwner, object aObject1, object aObject2) : base(aOwner)
		{
			string PropertyName = string.Empty;
			if (aOwner is IGetMatchName)
			{
				PropertyName = ((IGetMatchName) aOwner).Name;
			}
			else
			{
				PropertyName = aOwner.GetType().Name;
			}
			SetSummary(PropertyName);
		}
		public CompleteEntry(string aPropertyName, object aOwner) : base(aOwner)
		{
			SetSummary(string.Format("{0}", aPropertyName));
		}
		
		#region Serialization
		protected CompleteEntry(SerializationInfo aInfo, StreamingContext aContext) : base(aInfo, aContext)
		{
		}
		public override void GetObjectData(SerializationInfo aInfo, StreamingContext aContext)
		{
			base.GetObjectData(aInfo, aContext);
		}
		#endregion
	}
	#endregion
}
