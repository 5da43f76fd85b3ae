/*
 * A list-box row control that carries one data item together with its display text, text location,
 * translation, focus and selection state. Colors, font, text alignment and both indexes are not
 * stored on the row; they are read through provider interfaces, so the matching provider must be
 * set before those members are read. Clicks from the base control's clicker are raised again as
 * row Click and DoubleClick events that carry the row. The setters for Data, Text, TextLocation,
 * TranslateTransform and Focused call TriggerChanged; Selected and Model do not.
 */
using System;
using System.Drawing;

namespace quavono
{
	public class ListBoxRow : Control
	{
		private bool _Focused;
		private string _Text;
		private Point _TextLocation;
		private Point _TranslateTransform;
		private bool _Selected;
		private object _Data;
		private ListBoxModel _Model;
		private ListBoxRowClickDelegate _ListBoxRowClickDelegate;
		private ListBoxRowDoubleClickDelegate _ListBoxRowDoubleClickDelegate;
		private IGetListBoxRowColors _IGetListBoxRowColors;
		private IGetListBoxRowFont _IGetListBoxRowFont;
		private IGetListBoxRowIndex _IGetListBoxRowIndex;
		private IGetListBoxRowTextAlignment _IGetListBoxRowTextAlignment;
		private IGetListBoxRowNaturalOrderIndex _IGetListBoxRowNaturalOrderIndex;
		public ListBoxRow(object aData)
		{
			_Data=aData;
			// A click or double-click on this control is passed on as the row's own Click or
			// DoubleClick event. Bounds refreshing is turned off for rows.
			Clicker.Cycle.Click+=new ClickDelegate(ClickerClickHandler);
			Clicker.Cycle.DoubleClick+=new DoubleClickDelegate(ClickerDoubleClickHandler);
			BoundsRefresher.Enabled=false;
		}
		override protected bool GetShowHot()
		{
			// Hot display is read from the colors provider, so that provider must be assigned
			// first.
			return _IGetListBoxRowColors.Colors.ShowHot;
		}
		private void ClickerClickHandler(Control aControl)
		{
			TriggerClick();
		}
		private void ClickerDoubleClickHandler(Control aControl)
		{
			TriggerDoubleClick();
		}
		/// <summary>
		/// Copies only focus and data on top of the base copy. Text, selection, model and the
		/// providers keep their current values.
		/// </summary>
		public override void Copy(Control aSource)
		{
			base.Copy(aSource);
			ListBoxRow lSource=(ListBoxRow)aSource;
			_Focused=lSource._Focused;
			_Data=lSource._Data;
		}
		public ListBoxRowColors Colors
		{ get
			{
				return _IGetListBoxRowColors.Colors;
			}
		}
		public object Data
		{ get
			{
				return _Data;
			}
			set
			{
				_Data=value;
				TriggerChanged();
			}
		}
		public Font Font
		{ get
			{
				return _IGetListBoxRowFont.Font;
			}
		}
		public bool Focused
		{ get
			{
				return _Focused;
			}
			set
			{
				_Focused=value;
				TriggerChanged();
			}
		}
		public bool FullyVisible
		{ get
			{
				// True only when clipping to the scrolled form leaves the full size. For example,
				// a 100x20 row clipped to 100x12 at the viewport edge is not fully visible.
				return Bounds.Size==CalculatedBounds.FormScrolledClipped.Size;
			}
		}	
		public int Index
		{ get
			{
				// The position is asked of the index provider on each read; the navigator's row
				// stepping and paging rely on this value for the main row.
				return _IGetListBoxRowIndex.GetIndex(this);
			}
		}
		public ListBoxModel Model
		{ get
			{
				return _Model;
			}
			set
			{
				_Model=value;
			}
		}
		public int NaturalOrderRowIndex
		{ get
			{
				// Uses a separate provider from Index, so the two can differ.
				return _IGetListBoxRowNaturalOrderIndex.GetIndex(this);
			}
		}
		public bool Selected
		{ get
			{
				return _Selected;
			}
			set
			{
				// Changing selection does not call TriggerChanged, unlike changing Focused.
				_Selected=value;
			}
		}
		public string Text
		{ get
			{
				return _Text;
			}
			set
			{
				_Text=value;
				TriggerChanged();
			}
		}
		public Point TextLocation
		{ get
			{
				return _TextLocation;
			}
			set
			{
				_TextLocation=value;
				TriggerChanged();
			}
		}
		public Point TranslateTransform
		{ get
			{
				return _TranslateTransform;
			}
			set
			{
				_TranslateTransform=value;
				TriggerChanged();
			}
		}
		public IGetListBoxRowColors IGetListBoxRowColors
		{ get
			{
				return _IGetListBoxRowColors;
			}
			set
			{
				_IGetListBoxRowColors=value;
			}
		}
		public IGetListBoxRowFont IGetListBoxRowFont
		{ get
			{
				return _IGetListBoxRowFont;
			}
			set
			{
				_IGetListBoxRowFont=value;
			}
		}
		public IGetListBoxRowTextAlignment IGetListBoxRowTextAlignment
		{ get
			{
				return _IGetListBoxRowTextAlignment;
			}
			set
			{
				_IGetListBoxRowTextAlignment=value;
			}
		}
		public IGetListBoxRowIndex IGetListBoxRowIndex
		{ get
			{
				return _IGetListBoxRowIndex;
			}
			set
			{
				_IGetListBoxRowIndex=value;
			}
		}
		public IGetListBoxRowNaturalOrderIndex IGetListBoxRowNaturalOrderIndex
		{ get
			{
				return _IGetListBoxRowNaturalOrderIndex;
			}
			set
			{
				_IGetListBoxRowNaturalOrderIndex=value;
			}
		}
		/// <summary>
		/// Raises Click with this row as argument, and does nothing when no handler is attached.
		/// </summary>
		public void TriggerClick()
		{
			if(_ListBoxRowClickDelegate!=null)
			{
				_ListBoxRowClickDelegate(this);
			}
		}
		public event ListBoxRowClickDelegate Click
		{
			add { _ListBoxRowClickDelegate=(ListBoxRowClickDelegate)Delegator.Add(_ListBoxRowClickDelegate, value); }
			remove { _ListBoxRowClickDelegate=(ListBoxRowClickDelegate)Delegator.Remove(_ListBoxRowClickDelegate, value); }
		}
		//________________________________________________________________	
		public void TriggerDoubleClick()
		{
			// Raises DoubleClick with this row as argument, and does nothing when no handler is
			// attached.
			if(_ListBoxRowDoubleClickDelegate!=null)
			{
				_ListBoxRowDoubleClickDelegate(this);
			}
		}
		public event ListBoxRowDoubleClickDelegate DoubleClick
		{
			add { _ListBoxRowDoubleClickDelegate=(ListBoxRowDoubleClickDelegate)Delegator.Add(_ListBoxRowDoubleClickDelegate, value); }
			remove { _ListBoxRowDoubleClickDelegate=(ListBoxRowDoubleClickDelegate)Delegator.Remove(_ListBoxRowDoubleClickDelegate, value); }
		}
	}
}
