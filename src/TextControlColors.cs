/*
 * Holds the text colors and their show flags in one HotColorState. The normal, hot and disabled
 * members are exposed as properties whose setters call TriggerChanged after each change.
 */
namespace quavono
{
	using System.Drawing;
		
	public class TextControlColors : ControlColors
	{
		private HotColorState _Text;
	
		public TextControlColors() : base()
		{
			_Text = new HotColorState();
			// Hot text display starts off. ShowHotText is the only setter here that turns it back
			// on.
			_Text.ShowHot = false;
		}

		//********************
		//Protected Methods -
		//********************

		protected override void InternalCopy(ControlColors aControlColors)
		{
			// Throws InvalidCastException unless the source is a TextControlColors. Only the text
			// state is copied.
			TextControlColors colors = (TextControlColors)aControlColors;
			_Text.Copy(colors._Text);
		}

		//********************
		//Public Properties -
		//********************
	
		public Color Text
		{
			get{return _Text.Normal;}
			set
			{
				_Text.Normal = value;
				TriggerChanged();
			}
		}

		public Color HotText
		{
			get{return _Text.Hot;}
			set
			{
				_Text.Hot = value;
				TriggerChanged();
			}
		}

		public Color DisabledText
		{
			get{return _Text.Disabled;}
			set
			{
				_Text.Disabled = value;
				TriggerChanged();
			}
		}
		
		public bool ShowText
		{
			get{return _Text.ShowNormal;}
			set
			{
				_Text.ShowNormal = value;
				TriggerChanged();
			}
		}

		public bool ShowHotText
		{
			get{return _Text.ShowHot;}
			set
			{
				_Text.ShowHot = value;
				// The hot show flag is also written into the inherited ShowHotCounter.
				ShowHotCounter.Value = value;
				TriggerChanged();
			}
		}
		
		public bool ShowDisabledText
		{
			get{return _Text.ShowDisabled;}
			set
			{
				_Text.ShowDisabled = value;
				TriggerChanged();
			}
		}
	}
}
