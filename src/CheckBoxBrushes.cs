/*
 * Turns the colors of a CheckBoxColors into brushes for drawing: each property reads one color
 * from the wrapped object at the moment it is called and returns a new SolidBrush of that color.
 * Because colors are read on every call, later changes to the CheckBoxColors appear in the next
 * brush without rebuilding this object.
 */
using System.Drawing;

namespace quavono {
	public class CheckBoxBrushes
	{
		/// <summary>
		/// Held by reference, not copied; a null passed to the constructor only surfaces as a
		/// NullReferenceException on the first property read.
		/// </summary>
		CheckBoxColors _Colors;
  
		public CheckBoxBrushes(CheckBoxColors aCheckBoxColors) {
			_Colors = aCheckBoxColors;
		}
		/// <summary>
		/// Every getter allocates a fresh brush, so the caller owns each one and should dispose it
		/// after drawing; reading the same property twice yields two distinct brushes of the same
		/// color.
		/// </summary>
		public Brush Fill {
			get {return new SolidBrush(_Colors.Fill);}
		}
		public Brush HotFill {
			get {return new SolidBrush(_Colors.HotFill);}
		}
		public Brush DisabledFill {
			get {return new SolidBrush(_Colors.DisabledFill);}
		}
		public Brush DownFill {
			get {return new SolidBrush(_Colors.DownFill);}
		}
		/// <summary>
		/// Mixed brushes exist for Fill, CheckedText, Checkmark, CheckBox and CheckBoxFill, which
		/// are the parts whose colors carry a Mixed value.
		/// </summary>
		public Brush MixedFill {
			get {return new SolidBrush(_Colors.MixedFill);}
		}
		public Brush Text {
			get {return new SolidBrush(_Colors.Text);}
		}
		public Brush HotText {
			get {return new SolidBrush(_Colors.HotText);}
		}
		public Brush DisabledText {
			get {return new SolidBrush(_Colors.DisabledText);}
		}
		public Brush DownText {
			get {return new SolidBrush(_Colors.DownText);}
		}
		public Brush CheckedText {
			get {return new SolidBrush(_Colors.CheckedText);}
		}
		public Brush HotCheckedText {
			get {return new SolidBrush(_Colors.HotCheckedText);}
		}
		public Brush DisabledCheckedText {
			get {return new SolidBrush(_Colors.DisabledCheckedText);}
		}
		public Brush DownCheckedText {
			get {return new SolidBrush(_Colors.DownCheckedText);}
		}
		public Brush MixedCheckedText {
			get {return new SolidBrush(_Colors.MixedCheckedText);}
		}
		public Brush Checkmark {
			get {return new SolidBrush(_Colors.Checkmark);}
		}
		public Brush HotCheckmark {
			get {return new SolidBrush(_Colors.HotCheckmark);}
		}
		public Brush DisabledCheckmark {
			get {return new SolidBrush(_Colors.DisabledCheckmark);}
		}
		public Brush DownCheckmark {
			get {return new SolidBrush(_Colors.DownCheckmark);}
		}
		public Brush MixedCheckmark {
			get {return new SolidBrush(_Colors.MixedCheckmark);}
		}
		public Brush CheckBox {
			get {return new SolidBrush(_Colors.CheckBox);}
		}
		public Brush HotCheckBox {
			get {return new SolidBrush(_Colors.HotCheckBox);}
		}
		public Brush DisabledCheckBox {
			get {return new SolidBrush(_Colors.DisabledCheckBox);}
		}
		public Brush DownCheckBox {
			get {return new SolidBrush(_Colors.DownCheckBox);}
		}
		public Brush MixedCheckBox {
			get {return new SolidBrush(_Colors.MixedCheckBox);}
		}
		public Brush CheckBoxFill {
			get {return new SolidBrush(_Colors.CheckBoxFill);}
		}
		public Brush HotCheckBoxFill {
			get {return new SolidBrush(_Colors.HotCheckBoxFill);}
		}
		public Brush DisabledCheckBoxFill {
			get {return new SolidBrush(_Colors.DisabledCheckBoxFill);}
		}
		public Brush DownCheckBoxFill {
			get {return new SolidBrush(_Colors.DownCheckBoxFill);}
		}
		public Brush MixedCheckBoxFill {
			get {return new SolidBrush(_Colors.MixedCheckBoxFill);}
		}
	}
}
