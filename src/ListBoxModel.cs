/*
 * Abstract base for list-box data sources. Subclasses supply the items through GetData and call
 * the protected Trigger methods when items are added, inserted, removed, changed or cleared. Each
 * model owns one comparer and one formatter bound to it and built for its data type, which
 * defaults to string; CompareData and FormatData route through them, with FormatData passing the
 * current Format string. Every specific event is raised before the general Changed event, so a
 * listener on Changed alone hears every kind of change. Events keep their handlers in private
 * delegate fields, through explicit add and remove accessors that combine handlers via Delegator.
 */
using System;
using System.Collections;

namespace quavono
{


	/// <summary>
	/// A subclass must implement GetData, and may override GetDataType to change which comparer and
	/// formatter the registries build.
	/// </summary>
	public abstract class ListBoxModel
	{
		//_Comparer -- to sort Data in ListBox
		private ListBoxDataComparer _Comparer;
		//_Formatter -- to format Data for Display in ListBox
		private ListBoxDataFormatter _Formatter;
		//_Format -- Format for converting Data for Text Display in ListBox
		private string _Format;



		//________________________________________________________________________________
		public abstract IList GetData();
		//________________________________________________________________________________
		public ListBoxModel()
		{
			// Assigning Model here calls the virtual GetDataType from the base constructor, so an
			// override runs before the subclass constructor body and must not depend on fields set
			// there.
			_Comparer=new ListBoxDataComparer();
			_Comparer.Model=this;
			_Formatter=new ListBoxDataFormatter();
			_Formatter.Model=this;
		}
		//________________________________________________________________________________
		public virtual Type GetDataType()
		{
			// An override takes effect for the comparer and formatter each time they are bound to
			// this model, that is, here in the constructor or when a new one is assigned.
			return typeof(string);
		}
		//________________________________________________________________________________
		public string FormatData(object aData)
		{
			// Format is null until it is assigned.
			return _Formatter.Format(aData, _Format);
		}
		//________________________________________________________________________________
		public int CompareData(object aData1, object aData2)
		{
			// The ordering, and the sign of the result, come from the comparer the registry built
			// for the model's data type.
			return _Comparer.Compare(aData1, aData2);
		}
		//________________________________________________________________________________
		public ListBoxDataComparer Comparer
		{ get
			{
				return _Comparer;
			}
			set
			{
				// Unbinding sets the outgoing comparer's Model to null, which also discards its
				// inner comparer, so it can no longer compare.
				if(_Comparer!=null)
				{
					_Comparer.Model=null;
				}
				_Comparer=value;
				if(_Comparer!=null)
				{
					// Binding rebuilds the incoming comparer for this model's data type.
					_Comparer.Model=this;
				}
				// Fires ComparerChanged and then Changed, even when the same comparer is assigned
				// again.
				TriggerComparerChanged();
			}
		}
		//________________________________________________________________________________
		public string Format
		{ get
			{
				return _Format;
			}
			set
			{
				_Format=value;
				// There is no equality check, so assigning the same format still raises
				// FormatChanged and Changed.
				TriggerFormatChanged();
			}
		}
		//________________________________________________________________________________
		public ListBoxDataFormatter Formatter
		{ get
			{
				return _Formatter;
			}
			set
			{
				// Unbinding discards the outgoing formatter's inner formatter, the same way the
				// Comparer setter does.
				if(_Formatter!=null)
				{
					_Formatter.Model=null;
				}
				_Formatter=value;
				if(_Formatter!=null)
				{
					_Formatter.Model=this;
				}
				// A formatter swap is reported through FormatChanged; there is no separate
				// formatter event.
				TriggerFormatChanged();
			}
		}
		//________________________________________________________________________________
		ListBoxModelChangedDelegate _ChangedDelegate;
		/// <summary>
		/// Called last by every other Trigger method, so Changed fires once for each specific
		/// notification.
		/// </summary>
		protected void TriggerChanged()
		{
			if(_ChangedDelegate!=null)
			{
				_ChangedDelegate();
			}
		}
		//________________________________________________________________________________
		public event ListBoxModelChangedDelegate Changed
		{
			// Each accessor replaces the field with the result Delegator returns after adding or
			// removing the handler.
			add { _ChangedDelegate=(ListBoxModelChangedDelegate)Delegator.Add(_ChangedDelegate, value); }
			remove { _ChangedDelegate=(ListBoxModelChangedDelegate)Delegator.Remove(_ChangedDelegate, value); }
		}
		//________________________________________________________________________________
		ListBoxModelDataClearedDelegate _DataClearedDelegate;
		/// <summary>
		/// Specific DataCleared handlers run before Changed listeners.
		/// </summary>
		protected void TriggerDataCleared()
		{
			if(_DataClearedDelegate!=null)
			{
				_DataClearedDelegate();
			}
			TriggerChanged();
		}
		public event ListBoxModelDataClearedDelegate DataCleared
		{
			add { _DataClearedDelegate=(ListBoxModelDataClearedDelegate)Delegator.Add(_DataClearedDelegate, value); }
			remove { _DataClearedDelegate=(ListBoxModelDataClearedDelegate)Delegator.Remove(_DataClearedDelegate, value); }
		}
		//________________________________________________________________________________
		ListBoxModelDataAddedDelegate _DataAddedDelegate;
		protected void TriggerDataAdded(object aData)
		{
			if(_DataAddedDelegate!=null)
			{
				_DataAddedDelegate(aData);
			}
			TriggerChanged();
		}
		public event ListBoxModelDataAddedDelegate DataAdded
		{
			add { _DataAddedDelegate=(ListBoxModelDataAddedDelegate)Delegator.Add(_DataAddedDelegate, value); }
			remove { _DataAddedDelegate=(ListBoxModelDataAddedDelegate)Delegator.Remove(_DataAddedDelegate, value); }
		}
		//________________________________________________________________________________
		ListBoxModelDataListAddedDelegate _DataListAddedDelegate;
		/// <summary>
		/// The list variants report a whole batch in one notification, so Changed fires once per
		/// list rather than once per item.
		/// </summary>
		protected void TriggerDataListAdded(IList aDataList)
		{
			if(_DataListAddedDelegate!=null)
			{
				_DataListAddedDelegate(aDataList);
			}
			TriggerChanged();
		}
		public event ListBoxModelDataListAddedDelegate DataListAdded
		{
			add { _DataListAddedDelegate=(ListBoxModelDataListAddedDelegate)Delegator.Add(_DataListAddedDelegate, value); }
			remove { _DataListAddedDelegate=(ListBoxModelDataListAddedDelegate)Delegator.Remove(_DataListAddedDelegate, value); }
		}
		//________________________________________________________________________________
		ListBoxModelDataInsertedDelegate _DataInsertedDelegate;
		/// <summary>
		/// aDataIndex is passed on as given; this base does no range check.
		/// </summary>
		protected void TriggerDataInserted(int aDataIndex, object aData)
		{
			if(_DataInsertedDelegate!=null)
			{
				_DataInsertedDelegate(aDataIndex, aData);
			}
			TriggerChanged();
		}
		public event ListBoxModelDataInsertedDelegate DataInserted
		{
			add { _DataInsertedDelegate=(ListBoxModelDataInsertedDelegate)Delegator.Add(_DataInsertedDelegate, value); }
			remove { _DataInsertedDelegate=(ListBoxModelDataInsertedDelegate)Delegator.Remove(_DataInsertedDelegate, value); }
		}
		//________________________________________________________________________________
		ListBoxModelDataListInsertedDelegate _DataListInsertedDelegate;
		/// <summary>
		/// aDataListIndex is passed on as given; this base does no range check.
		/// </summary>
		protected void TriggerDataListInserted(int aDataListIndex, IList aDataList)
		{
			if(_DataListInsertedDelegate!=null)
			{
				_DataListInsertedDelegate(aDataListIndex, aDataList);
			}
			TriggerChanged();
		}
		public event ListBoxModelDataListInsertedDelegate DataListInserted
		{
			add { _DataListInsertedDelegate=(ListBoxModelDataListInsertedDelegate)Delegator.Add(_DataListInsertedDelegate, value); }
			remove { _DataListInsertedDelegate=(ListBoxModelDataListInsertedDelegate)Delegator.Remove(_DataListInsertedDelegate, value); }
		}
		//________________________________________________________________________________
		ListBoxModelDataRemovedDelegate _DataRemovedDelegate;
		protected void TriggerDataRemoved(object aData)
		{
			if(_DataRemovedDelegate!=null)
			{
				_DataRemovedDelegate(aData);
			}
			TriggerChanged();
		}
		public event ListBoxModelDataRemovedDelegate DataRemoved
		{
			add { _DataRemovedDelegate=(ListBoxModelDataRemovedDelegate)Delegator.Add(_DataRemovedDelegate, value); }
			remove { _DataRemovedDelegate=(ListBoxModelDataRemovedDelegate)Delegator.Remove(_DataRemovedDelegate, value); }
		}
		//________________________________________________________________________________
		ListBoxModelDataListRemovedDelegate _DataListRemovedDelegate;
		protected void TriggerDataListRemoved(IList aDataList)
		{
			if(_DataListRemovedDelegate!=null)
			{
				_DataListRemovedDelegate(aDataList);
			}
			TriggerChanged();
		}
		public event ListBoxModelDataListRemovedDelegate DataListRemoved
		{
			add { _DataListRemovedDelegate=(ListBoxModelDataListRemovedDelegate)Delegator.Add(_DataListRemovedDelegate, value); }
			remove { _DataListRemovedDelegate=(ListBoxModelDataListRemovedDelegate)Delegator.Remove(_DataListRemovedDelegate, value); }
		}
		//________________________________________________________________________________
		ListBoxModelDataChangedDelegate _DataChangedDelegate;
		protected void TriggerDataChanged(int aDataIndex, object aData)
		{
			if(_DataChangedDelegate!=null)
			{
				_DataChangedDelegate(aDataIndex, aData);
			}
			TriggerChanged();
		}
		public event ListBoxModelDataChangedDelegate DataChanged
		{
			add { _DataChangedDelegate=(ListBoxModelDataChangedDelegate)Delegator.Add(_DataChangedDelegate, value); }
			remove { _DataChangedDelegate=(ListBoxModelDataChangedDelegate)Delegator.Remove(_DataChangedDelegate, value); }
		}
		//________________________________________________________________________________
		ListBoxModelDataListChangedDelegate _DataListChangedDelegate;
		/// <summary>
		/// Bundles row index and data pairs, so a single DataListChanged and a single Changed cover
		/// several edits.
		/// </summary>
		protected void TriggerDataListChanged(ListBoxModelDataChangeCollection aDataListChanges)
		{
			if(_DataListChangedDelegate!=null)
			{
				_DataListChangedDelegate(aDataListChanges);
			}
			TriggerChanged();
		}
		public event ListBoxModelDataListChangedDelegate DataListChanged
		{
			add { _DataListChangedDelegate=(ListBoxModelDataListChangedDelegate)Delegator.Add(_DataListChangedDelegate, value); }
			remove { _DataListChangedDelegate=(ListBoxModelDataListChangedDelegate)Delegator.Remove(_DataListChangedDelegate, value); }
		}
		//________________________________________________________________________________
		ListBoxModelComparerChangedDelegate _ComparerChangedDelegate;
		/// <summary>
		/// Passes the model itself, so a handler shared by several models can tell which one
		/// changed.
		/// </summary>
		protected void TriggerComparerChanged()
		{
			if(_ComparerChangedDelegate!=null)
			{
				_ComparerChangedDelegate(this);
			}
			TriggerChanged();
		}
		public event ListBoxModelComparerChangedDelegate ComparerChanged
		{
			add { _ComparerChangedDelegate=(ListBoxModelComparerChangedDelegate)Delegator.Add(_ComparerChangedDelegate, value); }
			remove { _ComparerChangedDelegate=(ListBoxModelComparerChangedDelegate)Delegator.Remove(_ComparerChangedDelegate, value); }
		}
		//________________________________________________________________________________
		ListBoxModelFormatChangedDelegate _FormatChangedDelegate;
		/// <summary>
		/// Passes the model itself, as ComparerChanged does.
		/// </summary>
		protected void TriggerFormatChanged()
		{
			if(_FormatChangedDelegate!=null)
			{
				_FormatChangedDelegate(this);
			}
			TriggerChanged();
		}
		public event ListBoxModelFormatChangedDelegate FormatChanged
		{
			add { _FormatChangedDelegate=(ListBoxModelFormatChangedDelegate)Delegator.Add(_FormatChangedDelegate, value); }
			remove { _FormatChangedDelegate=(ListBoxModelFormatChangedDelegate)Delegator.Remove(_FormatChangedDelegate, value); }
		}
	}
}
