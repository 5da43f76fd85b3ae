/*
 * Holds a separator's fill and line colors with an on/off flag for each, both on by default. Every
 * setter raises the base class's TriggerChanged, and InternalCopy takes all four values from
 * another instance.
 */
using System.Drawing;

namespace quavono
{
	public class ToolSeparatorColors : ControlColors
	{
		private Color _Fill;
		private Color _Line;
		private bool _ShowFill;
		private bool _ShowLine;

		public ToolSeparatorColors()
		{
			_ShowFill = true;
			_ShowLine = true;
		}

		protected override void InternalCopy(ControlColors aControlColors)
		{
			// The cast throws if the source is not a ToolSeparatorColors.
			ToolSeparatorColors clone = (ToolSeparatorColors)aControlColors;
			_ShowFill = clone._ShowFill;
			_ShowLine = clone._ShowLine;
			_Fill = clone._Fill;
			_Line = clone._Line;
		}

		public Color Fill
		{
			get {return _Fill;}
			set
				{
				_Fill = value;
				TriggerChanged();
				}
		}

		public bool ShowFill
		{
			get {return _ShowFill;}
			set
				{
				_ShowFill = value;
				TriggerChanged();
				}
		}

		public Color Line
		{
			get {return _Line;}
			set
				{
				_Line = value;
				TriggerChanged();
				}
		}

		public bool ShowLine
		{
			get {return _ShowLine;}
			set
				{
				_ShowLine = value;
				TriggerChanged();
				}
		}
	}
}
