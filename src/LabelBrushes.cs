/*
 * Turns a label's colour set into brushes for painting, building a new SolidBrush from the current
 * colour on every property read.
 */
using System.Drawing;

namespace quavono
{
	public class LabelBrushes
	{
		private LabelColors _Colors;

		public LabelBrushes( LabelColors aLabelColors )
			: base()
		{
			_Colors = aLabelColors;
		}

		public Brush Fill
		{
			// Each read returns a separate brush, so the caller owns it and disposes it after
			// drawing.
			get { return new SolidBrush( _Colors.Fill ); }
		}

		public Brush HotFill
		{
			get { return new SolidBrush( _Colors.HotFill ); }
		}

		public Brush DisabledFill
		{
			get { return new SolidBrush( _Colors.DisabledFill ); }
		}

		public Brush Text
		{
			get { return new SolidBrush( _Colors.Text ); }
		}


		public Brush HotText
		{
			get { return new SolidBrush( _Colors.HotText ); }
		}


		public Brush DisabledText
		{
			get { return new SolidBrush( _Colors.DisabledText ); }
		}


	}
}
