/*
 * Collects match entries in order while tracking a nesting depth. Start adds an entry and then
 * goes one level deeper; Complete steps back before adding, so the opening and closing entries of
 * a nested comparison share an indent. Every entry passes through Add, which stamps the current
 * depth on it, stores it and notifies an optional listener. MarkPropertyValues later scans the
 * stored entries to highlight one of them.
 */
using System;
using System.Runtime.Serialization;

namespace quavono
{
	/// <summary>
	/// Summary description for MatchLog.
	/// </summary>
	[Serializable()]
	public class MatchLog : ISerializable
	{
		// Values
		private MatchEntryCollection _Entries;
		/// <summary>
		/// Optional listener called after each entry is stored; it is not serialized.
		/// </summary>
		private IMatchLogEntryAdded _IMatchLogEntryAdded;
		private int _Indent;
		// Constructors
		public MatchLog()
		{
			_Entries = new MatchEntryCollection();
			_Indent = 0;
		}
	
		// Methods
		public void Add(MatchEntry aEntry)
		{
			aEntry.Indent = _Indent;
			_Entries.Add(aEntry);
			if (_IMatchLogEntryAdded != null) _IMatchLogEntryAdded.Added(aEntry);
		}
		/// <summary>
		/// The decrement comes before the add. After a Start at depth 0 and one value entry at
		/// depth 1, Complete writes its entry at depth 0. A Complete without a matching Start
		/// drives the depth below zero.
		/// </summary>
		public void Complete(object aOwner, object aObject1, object aObject2)
		{
			_Indent--;
			Add(new CompleteEntry(aOwner, aObject1, aObject2));
		}
		public void Complete(string aPropertyName, object aOwner)
		{
			_Indent--;
			Add(new CompleteEntry(aPropertyName, aOwner));
		}
		public void Start(object aOwner, object aObject1, object aObject2)
		{
			Add(new StartEntry(aOwner, aObject1, aObject2));
			_Indent++;
		}
		public void Start(string aPropertyName, object aOwner)
		{
			Add(new StartEntry(aPropertyName, aOwner));
			_Indent++;
		}
		public void TypeMismatch(object aOwner, Type aType1, Type aType2)
		{
			Add(new TypeMismatchEntry(aOwner, aType1, aType2));
		}
		public void ValueMatch(string aPropertyName, object aObject1, object aObject2, object aValue1, object aValue2, Type aPropertyValueType)
		{
			Add(new ValueEntry(aObject1, aObject2, aValue1, aValue2, MatchEntryStatus.Pass, aPropertyName, aPropertyValueType));
		}
		public void ValueMismatch(string aPropertyName, object aObject1, object aObject2, object aValue1, object aValue2, Type aPropertyValueType)
		{
			Add(new ValueEntry(aObject1, aObject2, aValue1, aValue2, MatchEntryStatus.Fail, aPropertyName, aPropertyValueType));
		}
		/// <summary>
		/// Scans the entries in order and latches once an entry owned by aOwner and one owned by
		/// aEmbeddedObject have each been seen, in either order. From that entry on, the first
		/// entry whose PropertyValueType equals aPropertyValueType is highlighted and the scan
		/// stops. A null type does nothing.
		/// </summary>
		public void MarkPropertyValues(object aOwner, object aEmbeddedObject, Type aPropertyValueType)
		{
			if (aPropertyValueType != null)
			{
				int Count = 0;
				bool Found = false;
				bool FoundOwner = false, FoundEmbeddedObject = false;
				while (!Found && Count < _Entries.Count)
				{
					MatchEntry AMatchEntry = _Entries[Count];
					if (AMatchEntry.Owner == aOwner) FoundOwner = true;
					if (AMatchEntry.Owner == aEmbeddedObject) FoundEmbeddedObject = true;
					if (FoundOwner && FoundEmbeddedObject)
					{
						if (AMatchEntry.PropertyValueType == aPropertyValueType)
						{
							AMatchEntry.Highlight = true;
							Found = true;
						}
					}
					Count++;
				}
			}
		}

		// Properties
		public MatchEntryCollection Entries
		{
			get
			{
				return _Entries;
			}
		}
		public IMatchLogEntryAdded IMatchLogEntryAdded
		{
			get
			{
				return _IMatchLogEntryAdded;
			}
			set
			{
				_IMatchLogEntryAdded = value;
			}
		}

		#region Serialization
		/// <summary>
		/// Restores only the entries; the depth restarts at zero and no listener is attached.
		/// </summary>
		protected MatchLog(SerializationInfo aInfo, StreamingContext aContext)
		{
			_Entries = (MatchEntryCollection) aInfo.GetValue("_Entries", typeof(MatchEntryCollection));
		}
		public virtual void GetObjectData(SerializationInfo aInfo, StreamingContext aContext)
		{
			aInfo.AddValue("_Entries", _Entries);
		}
		#endregion
	
	}
}
