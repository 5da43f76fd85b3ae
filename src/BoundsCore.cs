/*
 * Holds one mutable Rectangle and passes each query or edit straight to it, raising no events.
 * Bounds keeps one of these as its stored value and writes into it only after its own hooks have
 * run, and Clone gives the independent snapshot that Bounds restores from on Cancel.
 */
using System;
using System.Drawing;

namespace quavono
{
	public class BoundsCore 
	{
		public BoundsCore()
		{
			_Bounds = Rectangle.Empty;
		}

		public BoundsCore( Rectangle aRectangle ) { _Bounds = aRectangle; }

		public BoundsCore Clone()
		{
			BoundsCore clone = new BoundsCore();
			clone.Copy( this );
			return clone;
		}

		public void Copy( BoundsCore aBoundsCore )
		{
			// Rectangle is a struct, so this assignment copies the value and later edits to either
			// object leave the other unchanged.
			_Bounds = aBoundsCore._Bounds;
		}

		public void Copy( Rectangle aRectangle )
		{
			_Bounds = aRectangle;
		}

		override public string ToString( )
		{
			return 	"Left=" + Left +
					" Top=" + Top +
					" Width=" + Width +
					" Height=" + Height;
		}

		//Public methods
		public bool Contains( int aX, int aY )
		{
			// Rectangle.Contains counts the left and top edges but not the right and bottom ones,
			// so for 0,0,10,10 the point (10,5) is outside.
			return  _Bounds.Contains( aX, aY );
		}

		public bool Contains( Point aPoint )
		{
			return _Bounds.Contains( aPoint );
		}

		public void Inflate( int aWidth, int aHeight )
		{
			// Rectangle.Inflate moves each side outward by the amount, so width grows by twice
			// aWidth.
			_Bounds.Inflate( aWidth, aHeight );
		}

		public void Inflate( Size aSize)
		{
			_Bounds.Inflate( aSize );
		}

		public void Intersect( Rectangle aRectangle )
		{
			// If the rectangles do not overlap, the stored value becomes Rectangle.Empty.
			_Bounds.Intersect( aRectangle );
		}

		public bool IntersectsWith( Rectangle aRectangle )
		{
			return _Bounds.IntersectsWith( aRectangle );
		}

		public void Offset( int aX, int aY )
		{
			_Bounds.Offset( aX, aY );
		}

		public void Offset( Point aPoint )
		{
			_Bounds.Offset( aPoint );
		}

		//Public properties
		public Rectangle AsRectangle
		{
			get { return _Bounds; }
			set { _Bounds = value; }
		}

		public Rectangle AsDrawRectangle
		{
			// Width and height are one less, so 10,20,100,50 gives 10,20,99,49, whose Right is 109
			// rather than 110, and a zero width gives -1.
			get { return new Rectangle( _Bounds.Left, _Bounds.Top, _Bounds.Width - 1, _Bounds.Height - 1); }
		}

		public Rectangle AsZeroBasisRectangle
		{
			get { return new Rectangle( 0, 0, _Bounds.Width, _Bounds.Height ); }
		}

		public Rectangle AsZeroBasisDrawRectangle
		{
			get { return new Rectangle( 0, 0, _Bounds.Width - 1, _Bounds.Height - 1 ); }
		}

		public Point Location
		{
			get { return _Bounds.Location; }
			set { _Bounds.Location = value;}
		}

		public Size Size
		{
			get { return _Bounds.Size; }
			set { _Bounds.Size = value; }
		}

		public int X
		{
			get { return _Bounds.X;}
			set { _Bounds.Location = new Point( value, _Bounds.Y );}
		}

		public int Y
		{
			get { return _Bounds.Y;}
			set { _Bounds.Location = new Point( _Bounds.X, value );}
		}

		public int Left
		{
			get { return _Bounds.Left; }
			set { _Bounds.Location = new Point( value, _Bounds.Top );}
		}

		public int Top
		{
			get { return _Bounds.Top;}
			set { _Bounds.Location = new Point( _Bounds.Left, value );}
		}

		public int Right
		{
			get { return _Bounds.Right;}
			set
			{
				// Moves the rectangle and keeps its width: Left 10, Width 100 (Right 110) set to
				// Right 150 gives a delta of 40, so Left 50 and Width still 100.
				int deltaX = value - _Bounds.Right;
				_Bounds.Location = new Point( _Bounds.Left + deltaX, _Bounds.Top );
			}
		}

		public int Bottom
		{
			get { return _Bounds.Bottom; }
			set
			{
				// Same as Right: the rectangle shifts vertically by the difference and Height is
				// unchanged.
				int deltaY = value - _Bounds.Bottom;
				_Bounds.Location = new Point( _Bounds.Left, _Bounds.Top + deltaY );
			}
		}

		public int Width
		{
			get { return _Bounds.Width; }
			// Left stays fixed, so Right moves by the change in width.
			set { _Bounds.Width = value; }
		}

		public int Height
		{
			get { return _Bounds.Height; }
			set { _Bounds.Height = value; }
		}

		public Point TopLeft
		{
			get { return _Bounds.Location; }
		}

		public Point TopRight
		{
			// Right is Left plus Width, one past the last column inside the rectangle.
			get { return new Point( _Bounds.Right, _Bounds.Top ); }
		}

		public Point BottomLeft
		{
			get { return new Point( _Bounds.Left, _Bounds.Bottom ); }
		}

		public Point BottomRight
		{
			get { return new Point( _Bounds.Right, _Bounds.Bottom ); }
		}

		Rectangle _Bounds;
	}
}
