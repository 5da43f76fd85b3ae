/*
 * Holds log entries in insertion order and rejects duplicates, judged by Equals through
 * InnerList.Contains. Deserialization happens in two steps: the constructor only parks the
 * streamed list, and the callback re-adds its entries once the object graph is complete.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace quavono
{
	/// <summary>
	/// Summary description for MatchEntryCollection.
	/// </summary>
	[Serializable()]
	public class MatchEntryCollection : System.Collections.CollectionBase, ISerializable, IDeserializationCallback
	{
		private ArrayList _StreamedInnerList;
		
		public MatchEntryCollection()
		{
		}
		public void Add(MatchEntry aEntry)
		{
			if (InnerList.Contains(aEntry)) throw 
				new Exception(GetType().FullName + string.Format(".Add(): {0} is already in collection", aEntry));
			InnerList.Add(aEntry);
		}
		public void Remove(MatchEntry aEntry)
		{
			if (!InnerList.Contains(aEntry)) throw
				new Exception(GetType().FullName + string.Format(".Remove(): {0} not in collection",aEntry));
			InnerList.Remove(aEntry);
		}
		
		public MatchEntry this[int aIndex]
		{
			get
			{
				return (MatchEntry) InnerList[aIndex];
			}
		}
	
		#region Serialization
		/// <summary>
		/// Runs after the whole graph is deserialized, so the entries are usable here; re-adding
		/// them through Add keeps the duplicate check.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object aSender)
		{
			foreach (MatchEntry AMatchEntry in _StreamedInnerList)
			{
				Add(AMatchEntry);
			}
			// Drops the parked list once its entries live in InnerList.
			_StreamedInnerList = null;
		}
		protected MatchEntryCollection(SerializationInfo aInfo, StreamingContext aContext) 
		{
			_StreamedInnerList = (ArrayList) aInfo.GetValue("_InnerList", typeof(ArrayList));
		}
		public virtual void GetObjectData(SerializationInfo aInfo, StreamingContext aContext)
		{
			aInfo.AddValue("_InnerList", InnerList);
		}
		#endregion
	}
}
