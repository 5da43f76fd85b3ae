/*
 * Holds the colors for a scroll box: two plain corner colors, plus a fill state set and a border
 * state set, each with its own show flags. Every property setter stores the value and then calls
 * TriggerChanged. Copy fills one set from another through InternalCopy. AfterApply then passes the
 * fill settings on to the box's Pan, if it has one.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	/// <summary>
	/// You use the ScrollBoxColors class to hold references to the colors that
	/// are used in the ScrollBoxPainter.  You can copy one set into another set.
	/// You can choose to either use this ScrollBoxColors class's properties or
	/// you can just set the individual properties.
	/// </summary>
	public class ScrollBoxColors : ControlColors
	{
		private Color _DeadArea;
		private Color _DeadAreaAccent; 
		private HotColorState _Fill; 
		private HotColorState _Border; 

		public ScrollBoxColors()
		{
			_Border = new HotColorState();
			_Fill = new HotColorState();

			// By default only the normal fill is drawn, and the hot and disabled fills and every
			// border state start hidden.
			_Fill.ShowNormal = true;
			_Fill.ShowHot = false;
			_Fill.ShowDisabled = false;

			_Border.ShowNormal = false;
			_Border.ShowHot = false;
			_Border.ShowDisabled = false;
		}

		#region Overridings

		protected override void InternalCopy(ControlColors aControlColors)
		{
			// The cast throws if the source set is not a ScrollBoxColors.
			ScrollBoxColors c = (ScrollBoxColors)aControlColors;

			_DeadArea = c._DeadArea;
			_DeadAreaAccent = c._DeadAreaAccent;

			// The contents are copied into the existing state objects rather than replacing them,
			// so handlers attached through ShowBorderChanged stay on this instance's _Border.
			_Border.Copy(c._Border);
			_Fill.Copy(c._Fill);
		}
		
		public override void AfterApply(Control aControl)
		{
			ScrollBox sb = (ScrollBox)aControl;

			// A box without a Pan is skipped. Only the normal and disabled fill values and their
			// flags are passed on, while the border and corner colors are not.
			if(sb.Pan!=null)
			{
				sb.Pan.Colors.Fill = _Fill.Normal;
				sb.Pan.Colors.DisabledFill = _Fill.Disabled;
				sb.Pan.Colors.ShowFill = _Fill.ShowNormal;
				sb.Pan.Colors.ShowDisabledFill = _Fill.ShowDisabled;
			}
		}

		#endregion

		#region Color Properties

		public Color DeadArea{get{return(_DeadArea);} set{_DeadArea = value; TriggerChanged();}}
		public Color DeadAreaAccent{get{return(_DeadAreaAccent);} set{_DeadAreaAccent = value; TriggerChanged();}}

		public Color Fill{get{return(_Fill.Normal);} set{_Fill.Normal = value; TriggerChanged();}}
		public Color DisabledFill{get{return(_Fill.Disabled);} set{_Fill.Disabled = value; TriggerChanged();}}

		public bool ShowFill{get{return(_Fill.ShowNormal);} set{_Fill.ShowNormal = value; TriggerChanged();}}
		public bool ShowDisabledFill{get{return(_Fill.ShowDisabled);} set{_Fill.ShowDisabled = value; TriggerChanged();}}

		public Color Border{get{return(_Border.Normal);} set{_Border.Normal = value; TriggerChanged();}}
		public Color DisabledBorder{get{return(_Border.Disabled);} set{_Border.Disabled = value; TriggerChanged();}}

		public bool ShowBorder{get{return(_Border.ShowNormal);} set{_Border.ShowNormal = value; TriggerChanged();}}
		public bool ShowDisabledBorder{get{return(_Border.ShowDisabled);} set{_Border.ShowDisabled = value; TriggerChanged();}}

		public bool Bordered{get{return(_Border.Show);}}

		/// <summary>
		/// Handlers attach straight to the border state object's ShowChanged event instead of being
		/// stored on this class.
		/// </summary>
		public event ColorsShowChangedDelegate ShowBorderChanged
		{
			add{_Border.ShowChanged += value;}
			remove{_Border.ShowChanged -= value;}
		}

		#endregion
	}
}
