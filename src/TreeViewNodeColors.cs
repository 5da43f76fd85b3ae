/*
 * Keeps a tree node's fill, border and text colors as three HotColorState groups and exposes their
 * normal, hot and disabled colors and show flags as flat properties. Each setter writes into its
 * group and then notifies the Changed subscribers. Copy copies the three groups. Clone builds a
 * new instance of the runtime type and copies into it.
 */
using System;
using System.Drawing;

namespace quavono
{
	public class TreeViewNodeColors
	{
		private HotColorState _Fill;
		private HotColorState _Border;
		private HotColorState _Text;
		/// <summary>
		/// The single multicast delegate behind the Changed event; it is null while nobody
		/// subscribes.
		/// </summary>
		private ControlColorsChangedDelegate _ChangedDelegate;

		public TreeViewNodeColors()
		{
			_Fill = new HotColorState();
			_Border = new HotColorState();
			_Text = new HotColorState();
			// Only the normal fill and text colors get system defaults here; the border and the
			// hot and disabled values are left as HotColorState creates them.
			_Fill.Normal = SystemColors.Window;
			_Text.Normal = SystemColors.WindowText;
		}

		public virtual void Copy(TreeViewNodeColors aTreeViewNodeColors)
		{
			// Copying writes into the groups directly and does not raise Changed.
			_Fill.Copy(aTreeViewNodeColors._Fill);
			_Border.Copy(aTreeViewNodeColors._Border);
			_Text.Copy(aTreeViewNodeColors._Text);
		}

		public TreeViewNodeColors Clone()
		{
			// Uses the public parameterless constructor of the actual runtime type, so a subclass
			// needs one for Clone to succeed.
			TreeViewNodeColors clone = (TreeViewNodeColors)this.GetType().GetConstructor(
				new Type[0]).Invoke(new object[0]);
			clone.Copy(this);
			return clone;
		}

		public Color Fill
		{
			get {return _Fill.Normal;}
			set
				{
				_Fill.Normal = value;
				TriggerChanged();
				}
		}

		public Color HotFill
		{
			get {return _Fill.Hot;}
			set
				{
				_Fill.Hot = value;
				TriggerChanged();
				}
		}

		public Color DisabledFill
		{
			get {return _Fill.Disabled;}
			set
				{
				_Fill.Disabled = value;
				TriggerChanged();
				}
		}

		public bool ShowFill
		{
			get {return _Fill.ShowNormal;}
			set
				{
				_Fill.ShowNormal = value;
				TriggerChanged();
				}
		}

		/// <summary>
		/// ShowHot is the fill group's hot flag, yet the painter reads it to decide hot fill,
		/// border and text alike.
		/// </summary>
		public bool ShowHot
		{
			get {return _Fill.ShowHot;}
			set
				{
				_Fill.ShowHot = value;
				TriggerChanged();
				}
		}

		public Color Border
		{
			get {return _Border.Normal;}
			set
				{
				_Border.Normal = value;
				TriggerChanged();
				}
		}

		public Color HotBorder
		{
			get {return _Border.Hot;}
			set
				{
				_Border.Hot = value;
				TriggerChanged();
				}
		}

		public Color DisabledBorder
		{
			get {return _Border.Disabled;}
			set
				{
				_Border.Disabled = value;
				TriggerChanged();
				}
		}

		public bool ShowBorder
		{
			get {return _Border.ShowNormal;}
			set
				{
				_Border.ShowNormal = value;
				TriggerChanged();
				}
		}

		public bool ShowHotBorder
		{
			get {return _Border.ShowHot;}
			set
				{
				_Border.ShowHot = value;
				TriggerChanged();
				}
		}

		public Color Text
		{
			get {return _Text.Normal;}
			set
				{
				_Text.Normal = value;
				TriggerChanged();
				}
		}

		public Color HotText
		{
			get {return _Text.Hot;}
			set
				{
				_Text.Hot = value;
				TriggerChanged();
				}
		}

		public Color DisabledText
		{
			get {return _Text.Disabled;}
			set
				{
				_Text.Disabled = value;
				TriggerChanged();
				}
		}

		public bool ShowHotText
		{
			get {return _Text.ShowHot;}
			set
				{
				_Text.ShowHot = value;
				TriggerChanged();
				}
		}

		protected void TriggerChanged()
		{
			// Handlers run synchronously inside the setter that changed the value.
			if (_ChangedDelegate != null) _ChangedDelegate();
		}

		public event ControlColorsChangedDelegate Changed
		{
			add {_ChangedDelegate = (ControlColorsChangedDelegate)Delegator.Add(_ChangedDelegate, value);}
			remove {_ChangedDelegate = (ControlColorsChangedDelegate)Delegator.Remove(_ChangedDelegate, value);}
		}
	}
}
