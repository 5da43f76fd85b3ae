/*
 * Implements a horizontal two-way divider that moves up and down. The constructor binds the base
 * class's A side to the top and its B side to the bottom, with matching cursors and collapsed
 * states. The overrides turn drags into vertical moves, report the divider's horizontal extent as
 * its range, and lay out four hot zones around the arrow position from ArrowGuide. Position is
 * read from Bounds.Top and set through ZapDrag as a delta.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class UpDownDivider : TwoWayDivider, IGetDividerOrientation, IDividerPosition
	{
		#region Constructor
		public UpDownDivider(string aName) : base(aName)
		{
			DragCursor = Cursor.HSplit;
			CollapseCursorA = Cursor.UpArrow;
			CollapseCursorB = Cursor.DownArrow;
			// Expanding reverses a collapse, so side A, which collapses up, expands with the down
			// arrow, and side B works the other way.
			ExpandCursorA = Cursor.DownArrow;
			ExpandCursorB = Cursor.UpArrow;
			SetHeightHardness(HeightHardness.Hard);
			SetWidthHardness(WidthHardness.Hard);
			DimensionA 			= AtomDimension.Top;
			CollapsedStateA = TwoWayDividerState.CollapsedUp;
			DimensionB			= AtomDimension.Bottom;
			CollapsedStateB = TwoWayDividerState.CollapsedDown;		
			// The drag location is a SqueezeAtom on the Top dimension, the same edge that
			// ApplyDelta moves.
			DragLocation 		= new SqueezeAtom(AtomDimension.Top, this);		
		}
		#endregion Constructor

		#region Public InitializeSize
		public override void InitializeSize()
		{
			Bounds.Height = Style.TwoWayThickness;
		}
		#endregion Public InitializeSize
		#region Properties
		/// <summary>
		/// These protected properties give direction names to the base class's A and B cursor
		/// slots: up maps to A, down maps to B, and for expanding, down maps to A.
		/// </summary>
		protected Cursor CollapseUpCursor
		{
			get
			{
				return CollapseCursorA; 
			}
			set
			{
				CollapseCursorA = value;
			}
		}
		
		protected Cursor CollapseDownCursor
		{
			get
			{
				return CollapseCursorB; 
			}
			set
			{
				CollapseCursorB = value;
			}
		}

		protected Cursor SplitterCursor
		{
			get
			{
				return DragCursor; 
			}
			set
			{
				DragCursor = value;
			}
		}

		protected Cursor ExpandDownCursor
		{
			get
			{
				return ExpandCursorA; 
			}
			set
			{
				ExpandCursorA = value;
			}
		}
		
		protected Cursor ExpandUpCursor
		{
			get
			{
				return ExpandCursorB; 
			}
			set
			{
				ExpandCursorB = value;
			}
		}
		#endregion Properties
		#region Protected Methods
		protected override void ApplyDelta(int aDelta)
		{
			Bounds.Top += aDelta;
		}
		protected override void CalculateHotZones()
		{
			int arrowX = ArrowGuide.ArrowX;

			// The hot zones are 30 wide on either side of Bounds.Left plus ArrowX. With Left 100,
			// Right 500 and ArrowX 200, CollapseZoneA spans 270 to 300, CollapseZoneB spans 300 to
			// 330, DragZoneA spans 100 to 270 and DragZoneB spans 300 to 500.
			CollapseZoneA = new Rectangle(Bounds.Left + arrowX-30, Bounds.Top, 
				30, Bounds.Height);

			CollapseZoneB = new Rectangle(Bounds.Left + arrowX, Bounds.Top, 
				30, Bounds.Height);

			DragZoneA = new Rectangle(Bounds.Left, Bounds.Top, 
				CollapseZoneA.Right - Bounds.Left, Bounds.Height);

			DragZoneB = new Rectangle(CollapseZoneB.Left, Bounds.Top, 
				Bounds.Right - CollapseZoneB.Left, Bounds.Height);
		}
	
		protected override int GetDragDelta(Point aDragDelta)
		{
			// Only the vertical part of a drag counts, because this divider moves along Y.
			return aDragDelta.Y;
		}

		protected override IntegerRange GetRange()
		{
			// The range is the divider's horizontal extent, from its left edge to its right edge.
			return new IntegerRange(Bounds.Left, Bounds.Right);
		}
		#endregion Protected Methods

		#region Methods
		public void CollapseUp()
		{
			CollapseA();
		}

		public void CollapseDown()
		{
			CollapseB();
		}
		#endregion Methods

		#region Interface Implementations

		// IGetDividerOrientation
		DividerOrientation IGetDividerOrientation.DividerOrientation
		{
			get { return DividerOrientation.Horizontal; }
		}

		// IDividerPosition
		int IDividerPosition.Position
		{
			get
			{
				return Bounds.Top;
			}
			set
			{
				// Converts an absolute position into a delta from the current top: with Top at
				// 120, setting 150 calls ZapDrag(30).
				ZapDrag(value-Bounds.Top);
			}
		}
		#endregion Interface Implementations
	}

}
