/*
 * Holds the colors and visibility flags used to paint a scroll thumb, grouped into four
 * DownColorState slots (fill, border, accent, bumper), each with normal, hot, disabled and down
 * colors. Every property setter writes one slot value and then calls TriggerChanged, and the
 * hot-visibility setters for border, accent and bumper also write ShowHotCounter. InternalCopy
 * lets ControlColors copy all four slots from another instance, and ScrollThumbBrushes and
 * ScrollThumbPens read the colors when drawing. Three subclasses fill in fixed theme colors
 * through the same setters.
 */
using System.Drawing;

namespace quavono
{
	public class ScrollThumbColors : ControlColors
	{
		/// <summary>
		/// Each slot is created in the constructor and never replaced, so InternalCopy copies into
		/// the existing objects rather than swapping references.
		/// </summary>
		private DownColorState _Fill;
		private DownColorState _Border;
		private DownColorState _Accent;
		private DownColorState _Bumper;
		
		/// <summary>
		/// Defaults: fill and accent show only in normal and disabled states, the bumper also shows
		/// when hot, and the border shows in no state until its Show setters turn it on.
		/// </summary>
		public ScrollThumbColors()
		{
			_Fill   = new DownColorState();
			_Border = new DownColorState();
			_Accent = new DownColorState();
			_Bumper = new DownColorState();
			
			_Fill.ShowNormal    = true ;
			_Fill.ShowDisabled  = true ;
			_Fill.ShowHot       = false;
			_Fill.ShowDown      = false;
			
			_Border.ShowNormal    = false;
			_Border.ShowDisabled  = false;
			_Border.ShowHot       = false;
			_Border.ShowDown      = false;
			
			_Accent.ShowNormal    = true ;
			_Accent.ShowDisabled  = true ;
			_Accent.ShowHot       = false;
			_Accent.ShowDown      = false;
			
			_Bumper.ShowNormal    = true ;
			_Bumper.ShowDisabled  = true ;
			_Bumper.ShowHot       = true ;
			_Bumper.ShowDown      = false;
			
			// Set directly rather than through ShowHotBumper, matching the bumper's ShowHot of
			// true above without raising a change notification.
			ShowHotCounter.Value = true;
		}

		protected override void InternalCopy(ControlColors aControlColors)
		{
			// The cast throws InvalidCastException if the source is another ControlColors type, so
			// copies only work from ScrollThumbColors and its subclasses.
			ScrollThumbColors controlColors = (ScrollThumbColors) aControlColors;
			
			_Fill.Copy(controlColors._Fill);
			_Border.Copy(controlColors._Border);
			_Accent.Copy(controlColors._Accent);
			_Bumper.Copy(controlColors._Bumper);
		}
		
		public Color Fill
		{
			get { return _Fill.Normal; }
			set
			{
				_Fill.Normal = value;
				TriggerChanged();
			}
		}
		
		public Color HotFill
		{
			get { return _Fill.Hot; }
			set
			{
				_Fill.Hot = value;
				TriggerChanged();
			}
		}
		
		public Color DisabledFill
		{
			get { return _Fill.Disabled; }
			set
			{
				_Fill.Disabled = value;
				TriggerChanged();
			}
		}
		
		public Color DownFill
		{
			get { return _Fill.Down; }
			set
			{
				_Fill.Down = value;
				TriggerChanged();
			}
		}
		
		/// <summary>
		/// Unlike the border, accent and bumper hot flags, this setter leaves ShowHotCounter
		/// untouched.
		/// </summary>
		public bool ShowHotFill
		{
			get { return _Fill.ShowHot; }
			set
			{
				_Fill.ShowHot = value;
				TriggerChanged();
			}
		}

		public bool ShowDownFill
		{
			get { return _Fill.ShowDown; }
			set
			{
				_Fill.ShowDown = value;
				TriggerChanged();
			}
		}
		
		public Color Border
		{
			get { return _Border.Normal; }
			set
			{
				_Border.Normal = value;
				TriggerChanged();
			}
		}
		
		public Color HotBorder
		{
			get { return _Border.Hot; }
			set
			{
				_Border.Hot = value;
				TriggerChanged();
			}
		}
		
		public Color DisabledBorder
		{
			get { return _Border.Disabled; }
			set
			{
				_Border.Disabled = value;
				TriggerChanged();
			}
		}
		
		public Color DownBorder
		{
			get { return _Border.Down; }
			set
			{
				_Border.Down = value;
				TriggerChanged();
			}
		}
		
		public bool ShowBorder
		{
			get { return _Border.ShowNormal; }
			set
			{
				_Border.ShowNormal = value;
				TriggerChanged();
			}
		}
		
		public bool ShowHotBorder
		{
			get { return _Border.ShowHot; }
			set
			{
				_Border.ShowHot = value;
				// Passes the new flag on to ShowHotCounter as well as storing it on the border
				// slot.
				ShowHotCounter.Value = value;
				TriggerChanged();
			}
		}

		public bool ShowDownBorder
		{
			get { return _Border.ShowDown; }
			set
			{
				_Border.ShowDown = value;
				TriggerChanged();
			}
		}

		public Color Accent
		{
			get { return _Accent.Normal; }
			set
			{
				_Accent.Normal = value;
				TriggerChanged();
			}
		}
		
		public Color HotAccent
		{
			get { return _Accent.Hot; }
			set
			{
				_Accent.Hot = value;
				TriggerChanged();
			}
		}
		
		public Color DisabledAccent
		{
			get { return _Accent.Disabled; }
			set
			{
				_Accent.Disabled = value;
				TriggerChanged();
			}
		}
		
		public Color DownAccent
		{
			get { return _Accent.Down; }
			set
			{
				_Accent.Down = value;
				TriggerChanged();
			}
		}
		
		public bool ShowAccent
		{
			get { return _Accent.ShowNormal; }
			set
			{
				_Accent.ShowNormal = value;
				TriggerChanged();
			}
		}
		
		public bool ShowHotAccent
		{
			get { return _Accent.ShowHot; }
			set
			{
				_Accent.ShowHot = value;
				ShowHotCounter.Value = value;
				TriggerChanged();
			}
		}

		public bool ShowDownAccent
		{
			get { return _Accent.ShowDown; }
			set
			{
				_Accent.ShowDown = value;
				TriggerChanged();
			}
		}

		public Color Bumper
		{
			get { return _Bumper.Normal; }
			set
			{
				_Bumper.Normal = value;
				TriggerChanged();
			}
		}
		
		public Color HotBumper
		{
			get { return _Bumper.Hot; }
			set
			{
				_Bumper.Hot = value;
				TriggerChanged();
			}
		}
		
		public Color DisabledBumper
		{
			get { return _Bumper.Disabled; }
			set
			{
				_Bumper.Disabled = value;
				TriggerChanged();
			}
		}
		
		public Color DownBumper
		{
			get { return _Bumper.Down; }
			set
			{
				_Bumper.Down = value;
				TriggerChanged();
			}
		}
		
		public bool ShowHotBumper
		{
			get { return _Bumper.ShowHot; }
			set
			{
				_Bumper.ShowHot = value;
				ShowHotCounter.Value = value;
				TriggerChanged();
			}
		}

		public bool ShowDownBumper
		{
			get { return _Bumper.ShowDown; }
			set
			{
				_Bumper.ShowDown = value;
				TriggerChanged();
			}
		}
	}

	public class BlueXPThemeScrollThumbColors : ScrollThumbColors
	{
		/// <summary>
		/// Sets only normal and hot colors; disabled and down colors keep whatever the
		/// DownColorState slots start with. Each assignment goes through a setter, so
		/// TriggerChanged runs seven times here.
		/// </summary>
		public BlueXPThemeScrollThumbColors()
		{
			Fill	     = System.Drawing.Color.FromArgb(195, 213, 253);
			HotFill      = Color.FromArgb(195, 213, 253);
			Border       = Color.FromArgb(185, 201, 243);
			Accent       = Color.FromArgb(130, 164, 214);
			HotAccent    = Color.Navy;
			Bumper       = Color.FromArgb(160, 181, 211);
			HotBumper    = Color.Navy;
		}
	}

	/// <summary>
	/// Here Border equals Fill, so the border blends into the thumb when it is shown.
	/// </summary>
	public class HomesteadXPThemeScrollThumbColors : ScrollThumbColors
	{
		public HomesteadXPThemeScrollThumbColors()
		{
			Fill	     = Color.FromArgb(211, 221, 185);
			HotFill      = Color.FromArgb(211, 221, 185);
			Border       = Color.FromArgb(211, 221, 185);
			Accent       = Color.FromArgb(177, 194, 144);
			HotAccent    = Color.Olive;
			Bumper       = Color.FromArgb(177, 194, 144);
			HotBumper    = Color.Olive;
		}
	}
	
	/// <summary>
	/// Same pattern as the other themes, with black as the hot color for bumper and accent.
	/// </summary>
	public class MetallicXPThemeScrollThumbColors : ScrollThumbColors
	{
		public MetallicXPThemeScrollThumbColors()
		{
			Fill       = Color.FromArgb(226, 227, 234);
			HotFill    = Color.FromArgb(226, 227, 234);
			Border     = Color.FromArgb(226, 227, 234);
			Bumper     = Color.FromArgb(194, 192, 212);
			HotBumper  = Color.Black;
			Accent     = Color.FromArgb(194, 192, 212);
			HotAccent  = Color.Black;
		}
	}
}
