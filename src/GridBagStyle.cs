/*
 * Holds eight integer measurements that describe how a grid bag is drawn. They can only be written
 * through protected setters, so a subclass fills them in its constructor and other code reads them
 * through get-only properties. Any setter a subclass does not call leaves that measurement at
 * zero.
 */
using System.Windows.Forms;

namespace quavono
{
	public abstract class GridBagStyle
	{
		private int _Thickness;
		private int _BorderThickness;
		private int _AccentThickness;
		private int _ArrowLength;
		private int _ArrowThickness;
		private int _MinimumSpaceBetweenArrows;
		private int _TwoWayThickness;
		private int _TwoWayCollapsedThickness;

		/// <summary>
		/// The setters store values as given, with no range check, so zero or negative sizes are
		/// kept unchanged.
		/// </summary>
		protected void SetThickness(int aThickness) { this._Thickness = aThickness; }
		protected void SetBorderThickness(int aBorderThickness) {this._BorderThickness = aBorderThickness; }
		protected void SetAccentThickness(int aAccentThickness) {this._AccentThickness = aAccentThickness; }
		protected void SetArrowLength(int aArrowLength) {this._ArrowLength = aArrowLength; }
		protected void SetArrowThickness(int aArrowThickness) {this._ArrowThickness = aArrowThickness; }
		protected void SetMinimumSpaceBetweenArrows(int aMinimumSpaceBetweenArrows) {this._MinimumSpaceBetweenArrows = aMinimumSpaceBetweenArrows; }
		protected void SetTwoWayThickness(int aTwoWayThickness) {this._TwoWayThickness = aTwoWayThickness; }
		protected void SetTwoWayCollapsedThickness(int aTwoWayCollapsedThickness) {this._TwoWayCollapsedThickness = aTwoWayCollapsedThickness; }

		/// <summary>
		/// Each getter returns whatever the last setter call stored; nothing is computed or
		/// validated on read.
		/// </summary>
		public int Thickness { get{ return this._Thickness; } }
		public int BorderThickness { get{ return this._BorderThickness; } }
		public int AccentThickness { get{ return this._AccentThickness; } }
		public int ArrowLength { get{ return this._ArrowLength; } }
		public int ArrowThickness { get{ return this._ArrowThickness; } }
		public int MinimumSpaceBetweenArrows { get{ return this._MinimumSpaceBetweenArrows ; } }
		public int TwoWayThickness { get{ return this._TwoWayThickness ; } }
		public int TwoWayCollapsedThickness { get{ return this._TwoWayCollapsedThickness ; } }

		protected GridBagStyle() { }
	}
}
