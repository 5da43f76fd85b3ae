/*
 * Drives a form resize by squeezing cell strands that hang off two border cells, one at the right
 * edge and one at the bottom. Initialize builds strands from each border's binders, lets each
 * strand divide, has them create atoms, and registers them with one hub per axis. StartResize,
 * Resize and EndResize do nothing until that has finished. Resize deltas are accumulated and the
 * running total goes to the hubs, and EndResize moves the borders to the final client rectangle.
 */
using quavono;

namespace quavono
{
	public class ResizeController
		: ICellStrandDivisionCallback
	{
		// fields -----------------------------------------------------------
		private IGetClientRectangle _IGetClientRectangle;
		private CellBoundsModel _CellBoundsModel;

		private NullDivider _RightResizeBorder;
		private NullDivider _BottomResizeBorder;

		private CellStrandCollection _RightStrands;
		private CellStrandCollection _BottomStrands;
		/// <summary>
		/// Points at whichever of the two collections is being built, so strands reported back
		/// through StrandCreated during division land in that collection.
		/// </summary>
		private CellStrandCollection _CellStrands;

		private SqueezableHub _RightHub;
		private SqueezableHub _BottomHub;

		private System.Drawing.Size _OriginalSize;
		private int _WidthDelta;
		private int _HeightDelta;

		private bool _Initialized = false;

		private ICellStrandCreated _ICellStrandCreated;

		// constructors -----------------------------------------------------
		public ResizeController()
		{
			_RightHub = new SqueezableHub();
			_BottomHub = new SqueezableHub();
		}

		// properties -------------------------------------------------------
		public bool Initialized
		{
			get
			{
				return _Initialized;
			}
		}

		public ICellStrandCreated ICellStrandCreated
		{
			get
			{
				return _ICellStrandCreated;
			}

			set
			{
				_ICellStrandCreated = value;
			}
		}

		// methods ----------------------------------------------------------
		public void Initialize( IGetClientRectangle aIGetClientRectangle
			, CellBoundsModel aCellBoundsModel
			, NullDivider aRightResizeBorder
			, NullDivider aBottomResizeBorder
			)
		{
			_IGetClientRectangle = aIGetClientRectangle;
			_CellBoundsModel = aCellBoundsModel;

			_RightResizeBorder = aRightResizeBorder;
			_BottomResizeBorder = aBottomResizeBorder;

			CreateCellStrands();
			PopulateCore();

			// Every strand must be ISqueezable, or the foreach cast throws.
			foreach (ISqueezable lISqueezable in _RightStrands)
			{
				_RightHub.Add(lISqueezable);
			}

			foreach (ISqueezable lISqueezable in _BottomStrands)
			{
				_BottomHub.Add(lISqueezable);
			}

			// Set last, so if any earlier step throws, the resize calls stay no-ops.
			_Initialized = true;
		}

		private void CreateCellStrands()
		{
			_RightStrands = new CellStrandCollection();
			_CellStrands = _RightStrands;
			// Right-border strands get the range 0 to the bottom border's Bottom. Bottom-border
			// strands get 0 to the right border's Right.
			IntegerRange lIntegerRange = new IntegerRange(0, _BottomResizeBorder.Bounds.Bottom);
			BuildCellStrands( _RightResizeBorder
				, AtomDimension.Left
				, lIntegerRange
				);

			_BottomStrands = new CellStrandCollection();
			_CellStrands = _BottomStrands;
			lIntegerRange = new IntegerRange(0, _RightResizeBorder.Bounds.Right);
			BuildCellStrands( _BottomResizeBorder
				, AtomDimension.Top
				, lIntegerRange
				);
		}

		private void BuildCellStrands( Cell aCell
			, AtomDimension aDimension
			, IntegerRange aRange
			)
		{
			CellBinderCollection lCellBinderCollection = aCell.GetBinders(aDimension);

			CellStrand lCellStrand;

			foreach (CellBinder lCellBinder in lCellBinderCollection)
			{
				lCellStrand = new FormResizeCellStrandB(aDimension, lCellBinder.FarCell, aRange);
				_CellStrands.Add(lCellStrand);
				// Creation is reported only for strands built from the right border, and before
				// Divide runs on the new strand.
				if ((_ICellStrandCreated != null) && ((object) aCell == (object) _RightResizeBorder))
				{
					_ICellStrandCreated.StrandCreated(aCell, lCellStrand);
				}
				lCellStrand.Divide(this);
			}
		}

		private void PopulateCore()
		{
			// This cast requires every stored strand to be a FormResizeCellStrandB, including
			// strands added through the division callback.
			foreach (FormResizeCellStrandB lFormResizeCellStrandB in _RightStrands)
			{
				lFormResizeCellStrandB.CreateAtoms(_CellBoundsModel);
			}

			foreach (FormResizeCellStrandB lFormResizeCellStrandB in _BottomStrands)
			{
				lFormResizeCellStrandB.CreateAtoms(_CellBoundsModel);
			}
		}

		public void StartResize()
		{
			if (_Initialized)
			{
				ResizeLog.Start(this);
				_CellBoundsModel.FormResizing = true;

				_OriginalSize = _IGetClientRectangle.ClientRectangle.Size;

				_RightHub.Start();
				_BottomHub.Start();

				_WidthDelta = 0;
				_HeightDelta = 0;
			}
		}

		public void Resize(int aWidthDelta, int aHeightDelta)
		{
			if (_Initialized)
			{
				ResizeLog.Resize(this, aWidthDelta, aHeightDelta);
				// The hubs receive the total offset since StartResize, not the single step. For
				// example, Resize(5,0) followed by Resize(3,0) squeezes the right hub with 8.
				_WidthDelta += aWidthDelta;
				_HeightDelta += aHeightDelta;

				_RightHub.Squeeze(_WidthDelta);
				_BottomHub.Squeeze(_HeightDelta);
			}
		}

		public void EndResize()
		{
			if (_Initialized)
			{
				ResizeLog.End(this);
				_RightHub.End();
				_BottomHub.End();

				_CellBoundsModel.FormResizeComplete();
				System.Drawing.Rectangle lClientRectangle = _IGetClientRectangle.ClientRectangle;
				// Runs after the hubs end and the model completes, placing the border cells on the
				// client rectangle's right and bottom edges.
				_RightResizeBorder.Bounds.Left = lClientRectangle.Right;
				_BottomResizeBorder.Bounds.Top = lClientRectangle.Bottom;

				_CellBoundsModel.FormResizing = false;
			}
		}

		#region ICellStrandDivisionCallback Members

		void quavono.ICellStrandDivisionCallback.StrandCreated(quavono.CellStrand aStrand)
		{
			_CellStrands.Add(aStrand);
		}

		#endregion
	}
}
