/*
 * Fills a splitter slot without acting as one: it cannot be dragged, paints nothing, leaves the
 * cursor alone, and always reports an EffectiveWidth of 0.
 */
using System.Drawing;

namespace quavono
{
	public class NullColumnSplitter : ColumnSplitter
	{
		public NullColumnSplitter(MatrixColumn aColumn, ColumnSplitterModel aColumnSplitterModel) : base(aColumn, aColumnSplitterModel)
		{
			Dragger.Enabled = false;
			EffectiveWidth = 0;
		}

		public override void Paint(System.Drawing.Graphics aGraphics)
		{
		}

		public override void SetCursor()
		{
		}

		/// <summary>
		/// The setter discards writes, so the base constructor and any later assignment cannot
		/// change the 0.
		/// </summary>
		public override int EffectiveWidth
		{
			set
			{
			}
			get
			{
				return 0;
			}
		}

	}
}
