/*
 * Turns a label's border colours into pens, creating a new Pen on every property read, so each
 * caller owns and disposes the pen it gets.
 */
using System.Drawing;

namespace quavono
{
	public class LabelPens
	{
		private LabelColors _Colors;

		public LabelPens( LabelColors aLabelColors )
			: base()
		{
			_Colors = aLabelColors;
		}

		public Pen Border 
		{
			get { return new Pen( _Colors.Border ); }
		}

		public Pen HotBorder 
		{
			get { return new Pen( _Colors.HotBorder ); }
		}

		public Pen DisabledBorder 
		{
			get { return new Pen( _Colors.DisabledBorder ); }
		}

	}
}
