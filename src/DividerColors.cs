/*
 * Holds the colors and visibility flags for a divider's four painted parts (fill, line, arrow and
 * accent), each kept in a DragColorState with normal, hot, disabled and drag variants. Every
 * public setter stores its value in the matching state and then calls TriggerChanged, and each
 * ShowHot setter also passes its value to ShowHotCounter. The theme subclasses assign fixed RGB
 * values through those same setters. XPThemeDividerColors instead copies from
 * TackleBox.Colors.XPThemeDividerColors when built and again when system colors change.
 * DownDividerPainter reads these properties, directly and through DividerBrushes and DividerPens.
 */
using System.Drawing;

namespace quavono
{ 
	public class DividerColors : ControlColors
	{	 
		/// <summary>
		/// There is one state object per painted part. All four are created in the constructor and
		/// never replaced, so InternalCopy can copy into them in place.
		/// </summary>
		private DragColorState _Accent;
		private DragColorState _Arrow;
		private DragColorState _Fill;
		private DragColorState _Line;
		
		public DividerColors()
		{
			_Accent = new DragColorState();
			_Arrow  = new DragColorState();
			_Fill   = new DragColorState();
			_Line   = new DragColorState();
			
			// Only the accent starts with hot coloring on, and drag coloring starts off for all
			// four parts. The normal and disabled flags keep whatever DragColorState starts with.
			_Accent.ShowHot = true;
			_Accent.ShowDrag = false;
					
			// This matches the accent's hot flag set just above, which is the same value a ShowHot
			// setter would pass on.
			ShowHotCounter.Value = true;
			
			_Arrow.ShowHot = false;
			_Arrow.ShowDrag = false;
			
			// With hot and drag fill off, PaintFill skips those branches, so a hot or dragged
			// enabled divider gets plain Fill when ShowFill is on.
			_Fill.ShowHot = false;
			_Fill.ShowDrag = false;
			
			_Line.ShowHot = false;
			_Line.ShowDrag = false;
		}
		
		/// <summary>
		/// Copies state for state from another DividerColors. The cast throws InvalidCastException
		/// for any other ControlColors type, and a null argument fails with NullReferenceException
		/// at the first field read.
		/// </summary>
		protected override void InternalCopy(ControlColors aControlColors)
		{
			DividerColors c = (DividerColors) aControlColors;
			
			_Accent.Copy(c._Accent);
			_Arrow.Copy(c._Arrow);
			_Fill.Copy(c._Fill);
			_Line.Copy(c._Line);
		}
		
		/// <summary>
		/// Each color setter writes only its own variant and calls TriggerChanged with no check for
		/// an unchanged value, so a theme constructor's sixteen assignments call it sixteen times.
		/// </summary>
		public Color Fill
		{
			get{return _Fill.Normal;}
			set
			{
				_Fill.Normal = value;
				TriggerChanged();
			}
		}
		
		public Color HotFill
		{
			get{return _Fill.Hot;}
			set
			{
				_Fill.Hot = value;
				TriggerChanged();
			}
		}
		
		public Color DisabledFill
		{
			get{return _Fill.Disabled;}
			set
			{
				_Fill.Disabled = value;
				TriggerChanged();
			}
		}
		
		public Color DragFill
		{
			get{return _Fill.Drag;}
			set
			{
				_Fill.Drag = value;
				TriggerChanged();
			}
		}
		
		/// <summary>
		/// The Show flags decide whether a variant is drawn at all. The painter takes the first of
		/// drag, hot, enabled and disabled whose state applies and whose flag is on, and draws
		/// nothing for that part when none match.
		/// </summary>
		public bool ShowFill
		{	
			get{return _Fill.ShowNormal;}
			set
			{
				_Fill.ShowNormal = value;
				TriggerChanged();
			}
		}
		
		public bool ShowHotFill
		{
			get{return _Fill.ShowHot;}
			set
			{
				_Fill.ShowHot = value;
				// This step is the same in all four ShowHot setters, and no other setter touches
				// ShowHotCounter.
				ShowHotCounter.Value = value;
				TriggerChanged();
			}
		}
		
		public bool ShowDisabledFill
		{
			get{return _Fill.ShowDisabled;}
			set
			{
				_Fill.ShowDisabled = value;
				TriggerChanged();
			}	
		}
	
		public bool ShowDragFill
		{
			get{return _Fill.ShowDrag;}
			set
			{
				_Fill.ShowDrag = value;
				TriggerChanged();
			}
		}
		
		public Color Arrow
		{
			get{return _Arrow.Normal;}
			set
			{
				_Arrow.Normal = value;
				TriggerChanged();
			}
		}
		
		public Color HotArrow
		{
			get{return _Arrow.Hot;}
			set
			{
				_Arrow.Hot = value;
				TriggerChanged();
			}
		}
		
		public Color DisabledArrow
		{
			get{return _Arrow.Disabled;}
			set
			{
				_Arrow.Disabled = value;
				TriggerChanged();
			}
		}
		
		public Color DragArrow
		{
			get{return _Arrow.Drag;}
			set
			{
				_Arrow.Drag = value;
				TriggerChanged();
			}
		}
		
		public bool ShowArrow
		{	
			get{return _Arrow.ShowNormal;}
			set
			{
				_Arrow.ShowNormal = value;
				TriggerChanged();
			}
		}
		
		public bool ShowHotArrow
		{
			get{return _Arrow.ShowHot;}
			set
			{
				_Arrow.ShowHot = value;
				ShowHotCounter.Value = value;
				TriggerChanged();
			}
		}
		
		public bool ShowDisabledArrow
		{
			get{return _Arrow.ShowDisabled;}
			set
			{
				_Arrow.ShowDisabled = value;
				TriggerChanged();
			}	
		}
	
		public bool ShowDragArrow
		{
			get{return _Arrow.ShowDrag;}
			set
			{
				_Arrow.ShowDrag = value;
				TriggerChanged();
			}
		}
		
		public Color Accent
		{
			get{return _Accent.Normal;}
			set
			{
				_Accent.Normal = value;
				TriggerChanged();
			}
		}
		
		public Color HotAccent
		{
			get{return _Accent.Hot;}
			set
			{
				_Accent.Hot = value;
				TriggerChanged();
			}
		}
		
		public Color DisabledAccent
		{
			get{return _Accent.Disabled;}
			set
			{
				_Accent.Disabled = value;
				TriggerChanged();
			}
		}
		
		public Color DragAccent
		{
			get{return _Accent.Drag;}
			set
			{
				_Accent.Drag = value;
				TriggerChanged();
			}
		}
		
		public bool ShowAccent
		{	
			get{return _Accent.ShowNormal;}
			set
			{
				_Accent.ShowNormal = value;
				TriggerChanged();
			}
		}
		
		public bool ShowHotAccent
		{
			get{return _Accent.ShowHot;}
			set
			{
				_Accent.ShowHot = value;
				ShowHotCounter.Value = value;
				TriggerChanged();
			}
		}
		
		public bool ShowDisabledAccent
		{
			get{return _Accent.ShowDisabled;}
			set
			{
				_Accent.ShowDisabled = value;
				TriggerChanged();
			}	
		}
	
		public bool ShowDragAccent
		{
			get{return _Accent.ShowDrag;}
			set
			{
				_Accent.ShowDrag = value;
				TriggerChanged();
			}
		}
		
		public Color Line
		{
			get{return _Line.Normal;}
			set
			{
				_Line.Normal = value;
				TriggerChanged();
			}
		}
		
		public Color HotLine
		{
			get{return _Line.Hot;}
			set
			{
				_Line.Hot = value;
				TriggerChanged();
			}
		}
		
		public Color DisabledLine
		{
			get{return _Line.Disabled;}
			set
			{
				_Line.Disabled = value;
				TriggerChanged();
			}
		}
		
		public Color DragLine
		{
			get{return _Line.Drag;}
			set
			{
				_Line.Drag = value;
				TriggerChanged();
			}
		}
		
		public bool ShowLine
		{	
			get{return _Line.ShowNormal;}
			set
			{
				_Line.ShowNormal = value;
				TriggerChanged();
			}
		}
		
		public bool ShowHotLine
		{
			get{return _Line.ShowHot;}
			set
			{
				_Line.ShowHot = value;
				ShowHotCounter.Value = value;
				TriggerChanged();
			}
		}
		
		public bool ShowDisabledLine
		{
			get{return _Line.ShowDisabled;}
			set
			{
				_Line.ShowDisabled = value;
				TriggerChanged();
			}	
		}
	
		public bool ShowDragLine
		{
			get{return _Line.ShowDrag;}
			set
			{
				_Line.ShowDrag = value;
				TriggerChanged();
			}
		}
	}
	
	/// <summary>
	/// The theme subclasses set colors only, so the flags from the DividerColors constructor still
	/// decide which colors are drawn. For example, HotFill is stored but not used for the fill
	/// while ShowHotFill stays false.
	/// </summary>
	public class BlueXPThemeDividerColors : DividerColors
	{
		public BlueXPThemeDividerColors()
		{
			// Color.FromArgb with three arguments builds colors with alpha 255.
			Fill         = Color.FromArgb(236,233,216);
			HotFill      = Color.FromArgb(193,210,238);
			DisabledFill = Color.FromArgb(236,233,216);
			DragFill     = Color.FromArgb(236,233,216);
			
			Line         = Color.FromArgb(138,134,122);
			HotLine      = Color.FromArgb(49,106,197);
			DisabledLine = Color.FromArgb(197,194,184);
			DragLine     = Color.FromArgb(138,134,122);
			
			Arrow         = Color.FromArgb(138,134,122);
			HotArrow      = Color.FromArgb(49,106,197);
			DisabledArrow = Color.FromArgb(197,194,184);
			DragArrow     = Color.FromArgb(138,134,122);
			
			Accent         = Color.FromArgb(193,210,238);
			HotAccent      = Color.FromArgb(152,181,226);
			DisabledAccent = Color.FromArgb(236,233,216);
			DragAccent     = Color.FromArgb(152,181,226);
		}
	}
	
	
	public class HomesteadXPThemeDividerColors : DividerColors
	{
		public HomesteadXPThemeDividerColors()
		{
			Fill         = Color.FromArgb(236,233,216);
			HotFill      = Color.FromArgb(206,209,195);
			DisabledFill = Color.FromArgb(236,233,216);
			DragFill     = Color.FromArgb(236,233,216);
			
			Line         = Color.FromArgb(138,134,122);
			HotLine      = Color.FromArgb(147,160,112);
			DisabledLine = Color.FromArgb(197,194,184);
			DragLine     = Color.FromArgb(138,134,122);
			
			Arrow         = Color.FromArgb(138,134,122);
			HotArrow      = Color.FromArgb(147,160,112);
			DisabledArrow = Color.FromArgb(197,194,184);
			DragArrow     = Color.FromArgb(138,134,122);
			
			Accent         = Color.FromArgb(206,209,195);
			HotAccent      = Color.FromArgb(179,187,153);
			DisabledAccent = Color.FromArgb(236,233,216);
			DragAccent     = Color.FromArgb(179,187,153);
		}
	}
	
	public class MetallicXPThemeDividerColors : DividerColors
	{
		public MetallicXPThemeDividerColors()
		{
			Fill         = Color.FromArgb(229,228,232);
			HotFill      = Color.FromArgb(199,199,202);
			DisabledFill = Color.FromArgb(229,228,232);
			DragFill     = Color.FromArgb(229,228,232);
			
			Line         = Color.FromArgb(128,128,128);
			HotLine      = Color.FromArgb(169,171,181);
			DisabledLine = Color.FromArgb(169,171,181);
			DragLine     = Color.FromArgb(128,128,128);
			
			Arrow         = Color.FromArgb(128,128,128);
			HotArrow      = Color.FromArgb(169,171,181);
			DisabledArrow = Color.FromArgb(169,171,181);
			DragArrow     = Color.FromArgb(128,128,128);
			
			Accent         = Color.FromArgb(199,199,202);
			HotAccent      = Color.FromArgb(169,171,181);
			DisabledAccent = Color.FromArgb(229,228,232);
			DragAccent     = Color.FromArgb(169,171,181);
		}
	}
	
	/// <summary>
	/// Takes its values from TackleBox.Colors.XPThemeDividerColors rather than from fixed numbers,
	/// and repeats the copy in SystemColorsChanged so that it follows that source after a system
	/// color change.
	/// </summary>
	public class XPThemeDividerColors : DividerColors
	{
		public XPThemeDividerColors()
		{
			Copy(TackleBox.Colors.XPThemeDividerColors);
		}
		
		public override void SystemColorsChanged()
		{
			Copy(TackleBox.Colors.XPThemeDividerColors);
		}
	}
}
