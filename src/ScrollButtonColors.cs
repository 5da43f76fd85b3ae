/*
 * Holds scroll button colors as three state sets, for the fill, the border and the arrow. Each set
 * has normal, hot, disabled and down colors and matching show flags. Setters store the value and
 * call TriggerChanged, and the three hot show setters also write ShowHotCounter.Value.
 * ScrollButtonPainter reads these through the button's Colors during Prepare and Paint, and Copy
 * copies all three sets through InternalCopy.
 */
using System.Drawing;

namespace quavono
{
	/// <summary>
	/// You use the ScrollButtonColors class to hold references to the colors that
	/// are used in the ScrollButtonPainter.  You can copy one set into another set.
	/// You can choose to either use this ScrollButtonColors class's properties or
	/// you can just set the individual properties.
	/// </summary>
	public class ScrollButtonColors : ControlColors
	{
		private DownColorState _Fill; 
		private DownColorState _Border; 
		private DownColorState _Arrow; 
		
		public ScrollButtonColors()
		{
			_Fill = new DownColorState();
			_Border = new DownColorState();
			_Arrow = new DownColorState();

			// Defaults: the fill and the arrow draw in the normal and disabled states, the border
			// is hidden in every state, and no hot or down variant shows until it is turned on.
			_Fill.ShowNormal = true;
			_Fill.ShowDisabled = true;
			_Fill.ShowHot = false;
			_Fill.ShowDown = false;

			_Border.ShowNormal = false;
			_Border.ShowDisabled = false;
			_Border.ShowHot = false;
			_Border.ShowDown = false;

			_Arrow.ShowNormal = true;
			_Arrow.ShowDisabled = true;
			_Arrow.ShowHot = false;
			_Arrow.ShowDown = false;
		}

		#region Overridings

		protected override void InternalCopy(ControlColors aControlColors)
		{
			// The cast throws if the source is not a ScrollButtonColors. The state contents are
			// copied into this set's own state objects, which it keeps.
			ScrollButtonColors c = (ScrollButtonColors)aControlColors;

			_Fill.Copy(c._Fill);
			_Border.Copy(c._Border);
			_Arrow.Copy(c._Arrow);
		}

		#endregion

		#region Color Properties

		public Color Fill{get{return(_Fill.Normal);} set{_Fill.Normal = value; TriggerChanged();}}
		public Color HotFill{get{return(_Fill.Hot);} set{_Fill.Hot = value; TriggerChanged();}}
		public Color DisabledFill{get{return(_Fill.Disabled);} set{_Fill.Disabled = value; TriggerChanged();}}
		public Color DownFill{get{return(_Fill.Down);} set{_Fill.Down = value; TriggerChanged();}}

		public bool ShowFill{get{return(_Fill.ShowNormal);} set{_Fill.ShowNormal = value; TriggerChanged();}}
		/// <summary>
		/// The flag is also handed to ShowHotCounter.Value. ShowHotBorder and ShowHotArrow do the
		/// same, and no other setter does.
		/// </summary>
		public bool ShowHotFill{get{return(_Fill.ShowHot);} set{_Fill.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged();}}
		public bool ShowDisabledFill{get{return(_Fill.ShowDisabled);} set{_Fill.ShowDisabled = value; TriggerChanged();}}
		public bool ShowDownFill{get{return(_Fill.ShowDown);} set{_Fill.ShowDown = value; TriggerChanged();}}

		public Color Border{get{return(_Border.Normal);} set{_Border.Normal = value; TriggerChanged();}}
		public Color HotBorder{get{return(_Border.Hot);} set{_Border.Hot = value; TriggerChanged();}}
		public Color DisabledBorder{get{return(_Border.Disabled);} set{_Border.Disabled = value; TriggerChanged();}}
		public Color DownBorder{get{return(_Border.Down);} set{_Border.Down = value; TriggerChanged();}}

		/// <summary>
		/// In the painter, ShowBorder gates all border drawing. Once it is on, a disabled button
		/// uses DisabledBorder without checking any further flag.
		/// </summary>
		public bool ShowBorder{get{return(_Border.ShowNormal);} set{_Border.ShowNormal = value; TriggerChanged();}}
		public bool ShowHotBorder{get{return(_Border.ShowHot);} set{_Border.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged();}}
		public bool ShowDownBorder{get{return(_Border.ShowDown);} set{_Border.ShowDown = value; TriggerChanged();}}

		public Color Arrow{get{return(_Arrow.Normal);} set{_Arrow.Normal = value; TriggerChanged();}}
		public Color HotArrow{get{return(_Arrow.Hot);} set{_Arrow.Hot = value; TriggerChanged();}}
		public Color DisabledArrow{get{return(_Arrow.Disabled);} set{_Arrow.Disabled = value; TriggerChanged();}}
		public Color DownArrow{get{return(_Arrow.Down);} set{_Arrow.Down = value; TriggerChanged();}}

		public bool ShowArrow{get{return(_Arrow.ShowNormal);} set{_Arrow.ShowNormal = value; TriggerChanged();}}
		public bool ShowHotArrow{get{return(_Arrow.ShowHot);} set{_Arrow.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged();}}
		public bool ShowDownArrow{get{return(_Arrow.ShowDown);} set{_Arrow.ShowDown = value; TriggerChanged();}}

		#endregion
	}
}
