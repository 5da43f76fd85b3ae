/*
 * Draws a short text label describing one binder, used for on-screen inspection of the binder
 * graph.
 */
namespace quavono
{
	using System.Drawing;

	public class CellBinderHint
	{
		private CellBinder _Binder;

		public CellBinderHint(CellBinder aBinder)
		{
			_Binder = aBinder;
		}

		/// <summary>
		/// Writes the first letters of the near and far dimensions and the far cell's type name.
		/// For example, Top bound to Bottom gives "TtoB:" followed by the type. The box takes its
		/// size from the near atom and sits at x = 4 and the current y. After drawing, aY moves
		/// down 18 so that successive calls stack downward.
		/// </summary>
		public void Paint(Graphics aGraphics, ref int aY)
		{		
			string text = _Binder.NearAtom.Dimension.ToString()[0] + "to" + _Binder.FarAtom.Dimension.ToString()[0] + ":" + _Binder.FarCell.GetType();
			Rectangle rect = new Rectangle(4, aY, _Binder.NearAtom.Bounds.Width, _Binder.NearAtom.Bounds.Height);
			aGraphics.DrawString(text, new Font("Tahoma", 7), Brushes.Black, rect, new StringFormat());

			aY = aY + 18;
		}
	}
}
