/*
 * Provides overridable hooks around a list box's row lifecycle and layout: creating, clearing,
 * removing, initial positioning and repositioning rows, and measuring row width. Every hook does
 * nothing by default, so a subclass overrides only the ones it needs. The colonnade and model
 * passed to the constructor are exposed read-only.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class ListBoxCustomizer
	{
		private ListBoxColonnade _Colonnade;
		private ListBoxModel _Model;
		public ListBoxCustomizer(ListBoxColonnade aColonnade, ListBoxModel aModel)
		{
			_Colonnade = aColonnade;
			_Model = aModel;
		}
		public virtual void Finalize() {}
		/// <summary>
		/// The default returns 0 and leaves aHandled as it was passed; an override can set the flag
		/// through the ref parameter.
		/// </summary>
		public virtual int CalculateRowWidth(ListBoxRow aRow, ref bool aHandled)
		{
			return 0;
		}
		/// <summary>
		/// aListBoxRowType is passed by ref, so an override can replace the row type chosen for
		/// aData.
		/// </summary>
		public virtual void BeforeCreateRow(ref System.Type aListBoxRowType, object aData) {}
		public virtual void AfterCreateRow(ListBoxRow aRow) {}
		public virtual void BeforeClearRow(ListBoxRow aRow) {}
		public virtual void AfterClearRow(ListBoxRow aRow) {}
		public virtual void BeforeRemoveRow(ListBoxRow aRow) {}
		public virtual void AfterRemoveRow(ListBoxRow aRow) {}
		public virtual void BeforeInitializePosition(ListBoxRowCollection aSortedRows) {}
		public virtual void AfterInitializePosition(ListBoxRowCollection aSortedRows, ref Size aVirtualSize) {}
		public virtual void BeforeReposition(ListBoxRowCollection aSortedRows) {}
		public virtual void AfterReposition(ListBoxRowCollection aSortedRows) {}
		public ListBoxColonnade Colonnade
		{ get
			{
				return _Colonnade;
			}
		}
		public ListBoxModel Model
		{ get
			{
				return _Model;
			}
		}
	}
}
