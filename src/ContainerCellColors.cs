/*
 * Stores container cell colors as two HotColorState groups, fill and border. Each group has a
 * normal, a hot and a disabled color, plus a show flag per state. The flat properties map onto
 * those groups, and each setter calls TriggerChanged after storing. Painters read both the colors
 * and the flags to decide what to draw.
 */
using System.Drawing;

namespace quavono
{
	public class ContainerCellColors : ControlColors
	{
		private HotColorState _Fill;
		private HotColorState _Border;

		public ContainerCellColors()
		{
			_Fill   = new HotColorState();
			_Border = new HotColorState();

			// The hot fill and every border state start hidden, so a new instance draws only fill,
			// in whichever normal or disabled states HotColorState shows by default.
			_Fill.ShowHot      = false;
			_Border.ShowNormal = false;
			_Border.ShowDisabled = false;
			_Border.ShowHot = false;
		}

		// ControlColors overrides

		protected override void InternalCopy(ControlColors aControlColors)
		{
			// The argument must be a ContainerCellColors, or the cast throws. Both groups are then
			// copied through HotColorState.Copy.
			ContainerCellColors containerCellColors = (ContainerCellColors)aControlColors;

			_Fill.Copy(containerCellColors._Fill);
			_Border.Copy(containerCellColors._Border);
		}

		// Fill properties
        
		public Color Fill
		{
			get { return _Fill.Normal; }
			set { _Fill.Normal = value; TriggerChanged(); }
		}

		public Color HotFill
		{
			get { return _Fill.Hot; }
			set { _Fill.Hot = value; TriggerChanged(); }
		}

		public Color DisabledFill
		{
			get { return _Fill.Disabled; }
			set { _Fill.Disabled = value; TriggerChanged(); }
		}

		public bool ShowFill
		{
			get { return _Fill.ShowNormal; }
			set { _Fill.ShowNormal = value; TriggerChanged(); }
		}
		
		public bool ShowHotFill
		{
			get { return _Fill.ShowHot; }
			// Also passes the flag to ShowHotCounter. ShowHotBorder does the same, so both hot
			// flags write to one counter.
			set { _Fill.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
		}

		public bool ShowDisabledFill
		{
			get { return _Fill.ShowDisabled; }
			set { _Fill.ShowDisabled = value; TriggerChanged(); }
		}

		// Border properties
        
		public Color Border
		{
			get { return _Border.Normal; }
			set { _Border.Normal = value; TriggerChanged(); }
		}

		public Color HotBorder
		{
			get { return _Border.Hot; }
			set { _Border.Hot = value; TriggerChanged(); }
		}

		public Color DisabledBorder
		{
			get { return _Border.Disabled; }
			set { _Border.Disabled = value; TriggerChanged(); }
		}

		public bool ShowBorder
		{
			get { return _Border.ShowNormal; }
			set { _Border.ShowNormal = value; TriggerChanged(); }
		}
		
		public bool ShowHotBorder
		{
			get { return _Border.ShowHot; }
			set { _Border.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
		}

		public bool ShowDisabledBorder
		{
			get { return _Border.ShowDisabled; }
			set { _Border.ShowDisabled = value; TriggerChanged(); }
		}
	}
}
