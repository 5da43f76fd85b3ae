using System;
using System.Drawing;

namespace quavono
{
	/// <summary>
	/// A collection of Pens used for the given DropDownButton
	/// </summary>
	public class DropDownButtonPens
	{
		/// <summary>
		/// Type of Button colors
		/// </summary>
		private DropDownButtonColors _Colors;

		/// <summary>
		/// Instantiates a new instance of the DropDownButtonPens classs for a
		/// given instance of DropDownButtonColors
		/// </summary>
		public DropDownButtonPens( DropDownButtonColors aDropDownButtonColors )
		{
			_Colors	= aDropDownButtonColors;
		}

		/// <summary>
		/// Each get returns a new Pen of width 1 that the caller must dispose; this class keeps no
		/// pen cache.
		/// </summary>
		public Pen Border					{ get { return new Pen( _Colors.Border ); } }
		public Pen DownBorder				{ get { return new Pen( _Colors.DownBorder ); } }
		public Pen HotBorder				{ get { return new Pen( _Colors.HotBorder ); } }
		public Pen DisabledBorder			{ get { return new Pen( _Colors.DisabledBorder ); } }
		public Pen DisabledSelectedBorder	{ get { return new Pen( _Colors.DisabledSelectedBorder ); } }
		/// <summary>
		/// No Pen is created for the hot, down or other states here unless the matching property is
		/// read.
		/// </summary>
		public Pen SelectedBorder			{ get { return new Pen( _Colors.SelectedBorder ); } }
	}
} // namespace quavono
