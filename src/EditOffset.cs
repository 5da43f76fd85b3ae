/*
 * A mutable X/Y offset that raises Changed whenever X, Y or AsPoint is set. It does so without
 * checking whether the value actually differs.
 */
using System.Drawing;

namespace quavono
{
	public class EditOffset
	{
		public EditOffset()
		{
		}
		
		public EditOffset(int aX, int aY)
		{
			_X = aX;
			_Y = aY;
		}
		
		public EditOffset(Point aPoint)
		{
			_X = aPoint.X;
			_Y = aPoint.Y;
		}

		/// <summary>
		/// Copies both values without raising Changed, so subscribers are not told of this update.
		/// </summary>
		public void Copy(EditOffset aEditOffset)
		{
			_X = aEditOffset._X;
			_Y = aEditOffset._Y;
		}

		public int X {
			get { return _X; }
			set { _X = value; TriggerChanged(); }
		}
		
		public int Y {
			get { return _Y; }
			set { _Y = value; TriggerChanged(); }
		}
		
		public Point AsPoint {
			get { return new Point(_X,_Y); }
			// Setting the point updates both axes and then raises Changed once, not once per axis.
			set { _X = value.X; _Y = value.Y; TriggerChanged(); }
		}

		protected void TriggerChanged()
		{
			if (_ChangedDelegate != null) _ChangedDelegate();
		}

		public event EditOffsetChangedDelegate Changed {
			add { _ChangedDelegate = (EditOffsetChangedDelegate) Delegator.Add(_ChangedDelegate,value); }
			remove { _ChangedDelegate = (EditOffsetChangedDelegate) Delegator.Remove(_ChangedDelegate,value); }
		}
		
		private int _X;
		private int _Y;
		
		private EditOffsetChangedDelegate _ChangedDelegate;
	}
}
